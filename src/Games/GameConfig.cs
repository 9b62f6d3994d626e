/*
 * Options dialog for either of two games. The constructor used stores that game and hides the
 * controls only the other game has. Each time the dialog becomes visible, the controls are filled
 * from the stored game, and OK writes them back before closing. Cancel closes without writing, so
 * the next showing reloads the game's current values. Which game is edited depends only on whether
 * gameAllocate is null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Gebaerdenschule.Games.Allocate;
using Gebaerdenschule.Games.Memory;

namespace Gebaerdenschule.Games
{
    /// <summary>
    /// Options of one game. Only the options of the game given to the constructor are shown; they
    /// are read from the game each time the dialog opens and written back on OK.
    /// </summary>
    public class GameConfig : Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Exactly one of these two is set, by the constructor used; the other stays null, and
        /// every branch tests gameAllocate to choose.
        /// </summary>
        private GameAllocate gameAllocate;
        private GameMemory gameMemory;
        private Label lblNumberOfOptions;
        private NumericUpDown numericNumberOfOptions;
        private CheckBox checkKeyboardMode;
        private CheckBox checkPlaySoundEffect;
        private CheckBox checkPlayGebaerdenSound;
        private CheckBox checkPlayGebaerdenSoundWhenClickingSymbol;
        private CheckBox checkCoveredMode;
        private Label lblNumberOfPreviewSeconds;
        private NumericUpDown numericNumberOfPreviewSeconds;
        private Button cmdOK;
        private Button cmdCancel;

        public GameConfig(GameAllocate gameAllocate)
        {
            InitializeComponent();
            this.gameAllocate = gameAllocate;
            checkPlayGebaerdenSoundWhenClickingSymbol.Visible = false;
            checkCoveredMode.Visible = false;
            lblNumberOfPreviewSeconds.Visible = false;
            numericNumberOfPreviewSeconds.Visible = false;
        }

        public GameConfig(GameMemory gameMemory)
        {
            InitializeComponent();
            this.gameMemory = gameMemory;
            lblNumberOfOptions.Visible = false;
            numericNumberOfOptions.Visible = false;
        }

        /// <summary>
        /// VisibleChanged also fires when the dialog hides on closing, so the early return keeps
        /// that from reloading the controls.
        /// </summary>
        private void GameConfig_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
            {
                return;
            }
            if (gameAllocate != null)
            {
                // The game's count must lie in the control's range of 2 to 6, otherwise
                // NumericUpDown rejects the value with an exception.
                numericNumberOfOptions.Value = gameAllocate.NumberOfOptions;
                checkKeyboardMode.Checked = gameAllocate.KeyboardMode;
                checkPlaySoundEffect.Checked = gameAllocate.PlaySoundEffect;
                checkPlayGebaerdenSound.Checked = gameAllocate.PlayGebaerdenSound;
            }
            else
            {
                checkKeyboardMode.Checked = gameMemory.KeyboardMode;
                checkPlaySoundEffect.Checked = gameMemory.PlaySoundEffect;
                checkPlayGebaerdenSound.Checked = gameMemory.PlayGebaerdenSound;
                checkPlayGebaerdenSoundWhenClickingSymbol.Checked = gameMemory.PlayGebaerdenSoundWhenClickingSymbol;
                checkCoveredMode.Checked = gameMemory.CoveredMode;
                // Likewise the game's preview seconds must lie between 0 and 60, the range of this
                // control.
                numericNumberOfPreviewSeconds.Value = gameMemory.NumberOfPreviewSeconds;
            }
        }

        /// <summary>
        /// A changed number of pictures prepares a new round, so that the pictures shown match it;
        /// the game form's Activated handler starts that round.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (gameAllocate != null)
            {
                gameAllocate.KeyboardMode = checkKeyboardMode.Checked;
                gameAllocate.PlaySoundEffect = checkPlaySoundEffect.Checked;
                gameAllocate.PlayGebaerdenSound = checkPlayGebaerdenSound.Checked;
                // The count is written and a round prepared only when it differs, so pressing OK
                // with the same count keeps the round that is running.
                if (gameAllocate.NumberOfOptions != (int)numericNumberOfOptions.Value)
                {
                    gameAllocate.NumberOfOptions = (int)numericNumberOfOptions.Value;
                    gameAllocate.prepareNextRound();
                }
            }
            else
            {
                gameMemory.KeyboardMode = checkKeyboardMode.Checked;
                gameMemory.PlaySoundEffect = checkPlaySoundEffect.Checked;
                gameMemory.PlayGebaerdenSound = checkPlayGebaerdenSound.Checked;
                gameMemory.PlayGebaerdenSoundWhenClickingSymbol = checkPlayGebaerdenSoundWhenClickingSymbol.Checked;
                gameMemory.CoveredMode = checkCoveredMode.Checked;
                gameMemory.NumberOfPreviewSeconds = (int)numericNumberOfPreviewSeconds.Value;
            }
            Close();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written back, so the game keeps the settings it had before the dialog
            // opened.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides the layout, this hooks up the OK, Cancel and VisibleChanged handlers and makes
        /// Enter press OK and Esc press Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblNumberOfOptions = new Label();
            this.numericNumberOfOptions = new NumericUpDown();
            this.checkKeyboardMode = new CheckBox();
            this.checkPlaySoundEffect = new CheckBox();
            this.checkPlayGebaerdenSound = new CheckBox();
            this.checkPlayGebaerdenSoundWhenClickingSymbol = new CheckBox();
            this.checkCoveredMode = new CheckBox();
            this.lblNumberOfPreviewSeconds = new Label();
            this.numericNumberOfPreviewSeconds = new NumericUpDown();
            this.cmdOK = new Button();
            this.cmdCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericNumberOfOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericNumberOfPreviewSeconds)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNumberOfOptions
            // 
            this.lblNumberOfOptions.AutoSize = true;
            this.lblNumberOfOptions.Location = new Point(24, 22);
            this.lblNumberOfOptions.Name = "lblNumberOfOptions";
            this.lblNumberOfOptions.Size = new Size(95, 13);
            this.lblNumberOfOptions.TabIndex = 0;
            this.lblNumberOfOptions.Text = "Anzahl der Bilder";
            // 
            // numericNumberOfOptions
            // 
            this.numericNumberOfOptions.Location = new Point(230, 20);
            this.numericNumberOfOptions.Maximum = new decimal(new int[] { 6, 0, 0, 0 });
            this.numericNumberOfOptions.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericNumberOfOptions.Name = "numericNumberOfOptions";
            this.numericNumberOfOptions.Size = new Size(50, 20);
            this.numericNumberOfOptions.TabIndex = 1;
            this.numericNumberOfOptions.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // checkKeyboardMode
            // 
            this.checkKeyboardMode.AutoSize = true;
            this.checkKeyboardMode.Location = new Point(24, 50);
            this.checkKeyboardMode.Name = "checkKeyboardMode";
            this.checkKeyboardMode.Size = new Size(121, 17);
            this.checkKeyboardMode.TabIndex = 2;
            this.checkKeyboardMode.Text = "Tastatursteuerung";
            this.checkKeyboardMode.UseVisualStyleBackColor = true;
            // 
            // checkPlaySoundEffect
            // 
            this.checkPlaySoundEffect.AutoSize = true;
            this.checkPlaySoundEffect.Location = new Point(24, 76);
            this.checkPlaySoundEffect.Name = "checkPlaySoundEffect";
            this.checkPlaySoundEffect.Size = new Size(137, 17);
            this.checkPlaySoundEffect.TabIndex = 3;
            this.checkPlaySoundEffect.Text = "Signalton abspielen";
            this.checkPlaySoundEffect.UseVisualStyleBackColor = true;
            // 
            // checkPlayGebaerdenSound
            // 
            this.checkPlayGebaerdenSound.AutoSize = true;
            this.checkPlayGebaerdenSound.Location = new Point(24, 102);
            this.checkPlayGebaerdenSound.Name = "checkPlayGebaerdenSound";
            this.checkPlayGebaerdenSound.Size = new Size(230, 17);
            this.checkPlayGebaerdenSound.TabIndex = 4;
            this.checkPlayGebaerdenSound.Text = "Gebärde bei richtiger Antwort abspielen";
            this.checkPlayGebaerdenSound.UseVisualStyleBackColor = true;
            // 
            // checkPlayGebaerdenSoundWhenClickingSymbol
            // 
            this.checkPlayGebaerdenSoundWhenClickingSymbol.AutoSize = true;
            this.checkPlayGebaerdenSoundWhenClickingSymbol.Location = new Point(24, 128);
            this.checkPlayGebaerdenSoundWhenClickingSymbol.Name = "checkPlayGebaerdenSoundWhenClickingSymbol";
            this.checkPlayGebaerdenSoundWhenClickingSymbol.Size = new Size(230, 17);
            this.checkPlayGebaerdenSoundWhenClickingSymbol.TabIndex = 5;
            this.checkPlayGebaerdenSoundWhenClickingSymbol.Text = "Gebärde beim Klick auf das Symbol abspielen";
            this.checkPlayGebaerdenSoundWhenClickingSymbol.UseVisualStyleBackColor = true;
            // 
            // checkCoveredMode
            // 
            this.checkCoveredMode.AutoSize = true;
            this.checkCoveredMode.Location = new Point(24, 154);
            this.checkCoveredMode.Name = "checkCoveredMode";
            this.checkCoveredMode.Size = new Size(104, 17);
            this.checkCoveredMode.TabIndex = 6;
            this.checkCoveredMode.Text = "Verdeckt spielen";
            this.checkCoveredMode.UseVisualStyleBackColor = true;
            // 
            // lblNumberOfPreviewSeconds
            // 
            this.lblNumberOfPreviewSeconds.AutoSize = true;
            this.lblNumberOfPreviewSeconds.Location = new Point(24, 182);
            this.lblNumberOfPreviewSeconds.Name = "lblNumberOfPreviewSeconds";
            this.lblNumberOfPreviewSeconds.Size = new Size(150, 13);
            this.lblNumberOfPreviewSeconds.TabIndex = 7;
            this.lblNumberOfPreviewSeconds.Text = "Vorschau in Sekunden";
            // 
            // numericNumberOfPreviewSeconds
            // 
            this.numericNumberOfPreviewSeconds.Location = new Point(230, 180);
            this.numericNumberOfPreviewSeconds.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.numericNumberOfPreviewSeconds.Name = "numericNumberOfPreviewSeconds";
            this.numericNumberOfPreviewSeconds.Size = new Size(50, 20);
            this.numericNumberOfPreviewSeconds.TabIndex = 8;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new Point(124, 220);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(75, 23);
            this.cmdOK.TabIndex = 9;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new Point(205, 220);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(75, 23);
            this.cmdCancel.TabIndex = 10;
            this.cmdCancel.Text = "Abbrechen";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
            // 
            // GameConfig
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(304, 258);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.numericNumberOfPreviewSeconds);
            this.Controls.Add(this.lblNumberOfPreviewSeconds);
            this.Controls.Add(this.checkCoveredMode);
            this.Controls.Add(this.checkPlayGebaerdenSoundWhenClickingSymbol);
            this.Controls.Add(this.checkPlayGebaerdenSound);
            this.Controls.Add(this.checkPlaySoundEffect);
            this.Controls.Add(this.checkKeyboardMode);
            this.Controls.Add(this.numericNumberOfOptions);
            this.Controls.Add(this.lblNumberOfOptions);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GameConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Optionen";
            this.VisibleChanged += new EventHandler(this.GameConfig_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.numericNumberOfOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericNumberOfPreviewSeconds)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
