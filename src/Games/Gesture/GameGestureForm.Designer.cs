namespace Gebaerdenschule.Games.Gesture
{
    partial class GameGestureForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GameGestureForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuItemGame = new System.Windows.Forms.ToolStripMenuItem();
            this.gebärdenauswahlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.gebaerdenSymbol1 = new Gebaerdenschule.UiComponents.GebaerdenSymbol();
            this.gebaerdenBild1 = new Gebaerdenschule.GebaerdenBild();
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
            // menuItemClose
            // 
            this.menuItemClose.Name = "menuItemClose";
            this.menuItemClose.Size = new System.Drawing.Size(168, 22);
            this.menuItemClose.Text = "Beenden";
            this.menuItemClose.Click += new System.EventHandler(this.menuItemClose_Click);
            // 
            // gebaerdenSymbol1
            // 
            this.gebaerdenSymbol1.Active = true;
            this.gebaerdenSymbol1.BackColor = System.Drawing.Color.White;
            this.gebaerdenSymbol1.Location = new System.Drawing.Point(84, 117);
            this.gebaerdenSymbol1.Name = "gebaerdenSymbol1";
            this.gebaerdenSymbol1.PlaySound = true;
            this.gebaerdenSymbol1.Size = new System.Drawing.Size(173, 173);
            this.gebaerdenSymbol1.TabIndex = 0;
            // 
            // gebaerdenBild1
            // 
            this.gebaerdenBild1.BackColor = System.Drawing.SystemColors.Window;
            this.gebaerdenBild1.Cursor = System.Windows.Forms.Cursors.Default;
            this.gebaerdenBild1.Location = new System.Drawing.Point(418, 43);
            this.gebaerdenBild1.Name = "gebaerdenBild1";
            this.gebaerdenBild1.Size = new System.Drawing.Size(169, 312);
            this.gebaerdenBild1.TabIndex = 1;
            this.gebaerdenBild1.Click += new System.EventHandler(this.component_click);
            // 
            // GameGestureForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(204)))), ((int)(((byte)(129)))));
            this.ClientSize = new System.Drawing.Size(673, 391);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.gebaerdenSymbol1);
            this.Controls.Add(this.gebaerdenBild1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GameGestureForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Meine Gebärdenschule";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Click += new System.EventHandler(this.component_click);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.GameGestureForm_FormClosed);
            this.Resize += new System.EventHandler(this.GameGestureForm_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuItemGame;
        private System.Windows.Forms.ToolStripMenuItem menuItemClose;
        private System.Windows.Forms.ToolStripMenuItem gebärdenauswahlToolStripMenuItem;
        private Gebaerdenschule.UiComponents.GebaerdenSymbol gebaerdenSymbol1;
        private GebaerdenBild gebaerdenBild1;
    }
}
