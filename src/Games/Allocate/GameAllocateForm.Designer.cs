namespace Gebaerdenschule.Games.Allocate
{
    partial class GameAllocateForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GameAllocateForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuItemGame = new System.Windows.Forms.ToolStripMenuItem();
            this.gebärdenauswahlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemGameOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.gameAllocate1 = new Gebaerdenschule.Games.Allocate.GameAllocate();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemGame});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(673, 24);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // menuItemGame
            // 
            this.menuItemGame.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gebärdenauswahlToolStripMenuItem,
            this.menuItemGameOptions,
            this.menuItemClose});
            this.menuItemGame.Name = "menuItemGame";
            this.menuItemGame.Size = new System.Drawing.Size(115, 20);
            this.menuItemGame.Text = "Spieleinstellungen";
            // 
            // gebärdenauswahlToolStripMenuItem
            // 
            this.gebärdenauswahlToolStripMenuItem.Name = "gebärdenauswahlToolStripMenuItem";
            this.gebärdenauswahlToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.gebärdenauswahlToolStripMenuItem.Text = "Gebärdenauswahl";
            this.gebärdenauswahlToolStripMenuItem.Click += new System.EventHandler(this.gebärdenauswahlToolStripMenuItem_Click);
            // 
            // menuItemGameOptions
            // 
            this.menuItemGameOptions.Name = "menuItemGameOptions";
            this.menuItemGameOptions.Size = new System.Drawing.Size(168, 22);
            this.menuItemGameOptions.Text = "Optionen";
            this.menuItemGameOptions.Click += new System.EventHandler(this.menuItemGameOptions_Click);
            // 
            // menuItemClose
            // 
            this.menuItemClose.Name = "menuItemClose";
            this.menuItemClose.Size = new System.Drawing.Size(168, 22);
            this.menuItemClose.Text = "Beenden";
            this.menuItemClose.Click += new System.EventHandler(this.menuItemClose_Click);
            // 
            // gameAllocate1
            // 
            this.gameAllocate1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(204)))), ((int)(((byte)(129)))));
            this.gameAllocate1.KeyboardMode = false;
            this.gameAllocate1.Location = new System.Drawing.Point(0, 27);
            this.gameAllocate1.Name = "gameAllocate1";
            this.gameAllocate1.NumberOfOptions = 3;
            this.gameAllocate1.PlayGebaerdenSound = false;
            this.gameAllocate1.PlaySoundEffect = true;
            this.gameAllocate1.Size = new System.Drawing.Size(673, 354);
            this.gameAllocate1.TabIndex = 0;
            // 
            // GameAllocateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(204)))), ((int)(((byte)(129)))));
            this.ClientSize = new System.Drawing.Size(673, 391);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.gameAllocate1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GameAllocateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Meine Gebärdenschule";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.GameAllocateForm_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.GameAllocateForm_FormClosed);
            this.Resize += new System.EventHandler(this.GameAllocateForm_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GameAllocate gameAllocate1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuItemGame;
        private System.Windows.Forms.ToolStripMenuItem menuItemGameOptions;
        private System.Windows.Forms.ToolStripMenuItem menuItemClose;
        private System.Windows.Forms.ToolStripMenuItem gebärdenauswahlToolStripMenuItem;
        private GameConfig config;
    }
}
