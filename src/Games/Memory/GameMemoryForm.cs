/*
 * Hosts a memory game control under a menu bar and exposes it to the rest of the program through
 * GameInterface: loadGame shows the window, setGebaerden hands a list to the control and starts a
 * fresh round, and getGebaerden reads the list back. The menu opens an options dialog, a selection
 * dialog whose confirmed result also restarts the round, or closes the window. Closing shuts down
 * the game control and any open options dialog, then returns to the start form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

namespace Gebaerdenschule.Games.Memory
{
	/// <summary>
	/// Summary description for GameMemoryForm.
	/// </summary>
	public class GameMemoryForm : Form, GameInterface
	{
		/// <summary>
		/// Options dialog, created on first use and created again only after it has been disposed.
		/// </summary>
		private GameConfig config;
		private System.ComponentModel.IContainer components;
		private GameMemory gameMemory1;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem menuItemGame;
		private ToolStripMenuItem menuItemGameOptions;
		private ToolStripMenuItem menuItemClose;
		private ToolStripMenuItem gebärdenauswahlToolStripMenuItem;

		public GameMemoryForm()
		{
			InitializeComponent();
			// Gives the game control focus so it gets key input.
			gameMemory1.Select();
		}

		#region GameInterface function handling

		void GameInterface.loadGame() {
			Show();
		}

		void GameInterface.setGebaerden(ArrayList gebaerden) {
			gameMemory1.setGebaerden(gebaerden);
			// Prepared and started only after the new list is set, so the round uses it.
			gameMemory1.prepareNextRound();
			gameMemory1.startNextRound();
		}

		ArrayList GameInterface.getGebaerden() {
			return gameMemory1.getGebaerden();
		}

		#endregion

		#region Windows Sizes / Eigenschaften
		private void GameMemoryForm_Resize(object sender, System.EventArgs e)
		{
			// Leaves a 20 px margin on the right; the height also subtracts the 25 px top offset
			// below the menu, e.g. a 600 px form gives 555.
			gameMemory1.Width = this.Width - 20;

			gameMemory1.Top = 25;
			gameMemory1.Height = this.Height - 20 - gameMemory1.Top;
		}

		#endregion

		#region Menu Item handling

		private void menuItemGameOptions_Click(object sender, System.EventArgs e)
		{
			// A form shown with ShowDialog is not disposed when closed, so the same dialog is
			// reused.
			if(config == null || config.IsDisposed)
				config = new GameConfig(gameMemory1);
			config.ShowDialog();
		}

		private void menuItemClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void GameMemoryForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {
			gameMemory1.close();
			// Only closes the dialog if it still exists.
			if(config != null && ! config.IsDisposed)
				config.Close();
			Config.Instance.showStartForm();
		}

		#endregion

		private void gebärdenauswahlToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// The dialog gets the user's full list plus the current selection to start from.
			GameGebaerdenSelector dialog = new GameGebaerdenSelector(Config.Instance.getUser().getUserGebaerden(), gameMemory1.getGebaerden());
			dialog.ShowDialog();

			// A cancelled dialog leaves the running round untouched.
			if(dialog.ClickedOK) {
				gameMemory1.setGebaerden(dialog.getSelectedGebaerden());
				gameMemory1.prepareNextRound();
				gameMemory1.startNextRound();
			}
			dialog.Dispose();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GameMemoryForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuItemGame = new System.Windows.Forms.ToolStripMenuItem();
            this.gebärdenauswahlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemGameOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.gameMemory1 = new Gebaerdenschule.Games.Memory.GameMemory();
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
            this.menuStrip1.TabIndex = 1;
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
            // gameMemory1
            // 
            this.gameMemory1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(204)))), ((int)(((byte)(129)))));
            this.gameMemory1.CoveredMode = false;
            this.gameMemory1.KeyboardMode = false;
            this.gameMemory1.Location = new System.Drawing.Point(0, 27);
            this.gameMemory1.Name = "gameMemory1";
            this.gameMemory1.NumberOfPreviewSeconds = 5;
            this.gameMemory1.PlayGebaerdenSound = false;
            this.gameMemory1.PlayGebaerdenSoundWhenClickingSymbol = false;
            this.gameMemory1.PlaySoundEffect = true;
            this.gameMemory1.Size = new System.Drawing.Size(656, 381);
            this.gameMemory1.TabIndex = 0;
            // 
            // GameMemoryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(204)))), ((int)(((byte)(129)))));
            this.ClientSize = new System.Drawing.Size(673, 391);
            this.Controls.Add(this.gameMemory1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GameMemoryForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Meine Gebärdenschule";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.GameMemoryForm_FormClosed);
            this.Resize += new System.EventHandler(this.GameMemoryForm_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
