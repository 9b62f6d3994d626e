/*
 * Lets the user browse signs without editing them. The constructor loads the full list from
 * Config, hands it to the search selector and shows the first entry, or an empty one. The field
 * gebaerden is the list that the first, previous, next and last buttons and the index display work
 * on. Choosing a category swaps in the selector's filtered list. Every display change goes through
 * loadGebaerde, which updates the shown item, its sound, the position text and the category label
 * together. Closing the window shows the start form again.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using Gebaerdenschule.Data;
using Gebaerdenschule.UiComponents;

namespace Gebaerdenschule
{
	/// <summary>
	/// Form to view/read signs (Gebaerden), no editing possible.
	/// </summary>
	public class ViewForm : Form
	{
		private System.ComponentModel.IContainer components;
		private GebaerdenUIElement gebaerdenUIElement1;
		private TextBox txtCurrentIndex;
		private TextBox txtGebaerdenCount;
		/// <summary>
		/// Current navigation list; reassigned to the filtered list when a category is chosen.
		/// </summary>
		private ArrayList gebaerden = new ArrayList();

		private Button cmdNext;
		private Button cmdLast;
		private Button cmdPrevious;
		private Button cmdFirst;
		private OpenFileDialog openFileDialog;
		/// <summary>
		/// Shown item; the navigation buttons find its position with IndexOf on each click.
		/// </summary>
		private Gebaerde currentGebaerde;
		private Label label6;
		private GebaerdenSound gebaerdenSound1;
		private Panel panel1;
		private Panel panelCategory;
		private ToolTip toolTip1;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem einstellungenMenuItem;
		private ToolStripMenuItem schriftToolStripMenuItem;
		private ToolStripMenuItem beendenToolStripMenuItem;
		private Label lblCategories;
		private GebaerdenSelectorSingle gebaerdenSelectorSingle1;
		private ToolStripMenuItem dateiToolStripMenuItem;
		private ToolStripMenuItem beendenToolStripMenuItem1;

		public ViewForm ()
		{
			InitializeComponent();
			gebaerden = Config.Instance.getGebaerden();
			loadSerachField();
			if(gebaerden.Count > 0)
				loadGebaerde((Gebaerde) gebaerden[0]);
			else
				loadGebaerde(new Gebaerde());
		}

		private void loadSerachField () {
			gebaerdenSelectorSingle1.setAvailableGebaerden(gebaerden);
		}

		/// <summary>
		/// Loads a Gebaerde into the UIElement
		/// </summary>
		private void loadGebaerde (Gebaerde gebaerde) {
			// A null item is replaced by an empty one so the view and the sound control always get
			// an object.
			if(gebaerde == null)
				gebaerde = new Gebaerde();
			currentGebaerde = gebaerde;
			gebaerdenUIElement1.setGebaerde(gebaerde);
			gebaerdenSound1.setGebaerde(gebaerde);
			
			if(gebaerden.Contains(gebaerde)) {
				// Position is shown 1-based, e.g. the third of 10 gives "3" and "von 10".
				txtCurrentIndex.Text = (gebaerden.IndexOf(gebaerde) + 1).ToString();
				txtGebaerdenCount.Text = "von " + gebaerden.Count;
			}
			else {
				// An item outside the list is shown after the end, e.g. with 10 items: "11" and
				// "von 10 (11)".
				txtCurrentIndex.Text = (gebaerden.Count + 1).ToString();
				txtGebaerdenCount.Text = "von " + gebaerden.Count + " (" + (gebaerden.Count + 1) + ")";
			}

			lblCategories.Text = "";
			// Joins category names with ", ", e.g. A and B give "A, B"; no categories leave the
			// label blank.
			foreach(String s in gebaerde.getCategories()) {
				if(lblCategories.Text != "")
					lblCategories.Text += ", ";
				lblCategories.Text += s;
			}
		}

		private void cmdLast_Click(object sender, System.EventArgs e)
		{
			// Guards an empty list, where index Count - 1 would be -1.
			if(gebaerden.Count > 0)
				loadGebaerde((Gebaerde) gebaerden[gebaerden.Count - 1]);
		}

		private void cmdNext_Click(object sender, System.EventArgs e)
		{
			// If the current item is not in the list, IndexOf gives -1, so Next jumps to the first
			// entry.
			if(gebaerden.IndexOf(currentGebaerde) + 1 < gebaerden.Count)
				loadGebaerde((Gebaerde) gebaerden[gebaerden.IndexOf(currentGebaerde) + 1]);
		}

		private void cmdPrevious_Click(object sender, System.EventArgs e)
		{
			// An item not in the list gives -1, so Previous does nothing.
			if(gebaerden.IndexOf(currentGebaerde) > 0)
				loadGebaerde((Gebaerde) gebaerden[gebaerden.IndexOf(currentGebaerde) - 1]);
		}

		private void cmdFirst_Click(object sender, System.EventArgs e)
		{
			if(gebaerden.Count > 0)
				loadGebaerde((Gebaerde) gebaerden[0]);
		}

		private String getFileNameFromPath(String filePath) {
			// With no backslash LastIndexOf returns -1 and the whole string is returned.
			return filePath.Substring(filePath.LastIndexOf("\\") + 1);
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewForm));
			this.txtCurrentIndex = new System.Windows.Forms.TextBox();
			this.txtGebaerdenCount = new System.Windows.Forms.TextBox();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.label6 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.cmdPrevious = new System.Windows.Forms.Button();
			this.cmdNext = new System.Windows.Forms.Button();
			this.cmdFirst = new System.Windows.Forms.Button();
			this.cmdLast = new System.Windows.Forms.Button();
			this.panelCategory = new System.Windows.Forms.Panel();
			this.lblCategories = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.beendenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.einstellungenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.schriftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.beendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gebaerdenSelectorSingle1 = new Gebaerdenschule.UiComponents.GebaerdenSelectorSingle();
			this.gebaerdenSound1 = new Gebaerdenschule.UiComponents.GebaerdenSound();
			this.gebaerdenUIElement1 = new Gebaerdenschule.UiComponents.GebaerdenUIElement();
			this.panel1.SuspendLayout();
			this.panelCategory.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtCurrentIndex
			// 
			this.txtCurrentIndex.Location = new System.Drawing.Point(100, 25);
			this.txtCurrentIndex.Name = "txtCurrentIndex";
			this.txtCurrentIndex.Size = new System.Drawing.Size(61, 20);
			this.txtCurrentIndex.TabIndex = 13;
			this.toolTip1.SetToolTip(this.txtCurrentIndex, "Aktuelle Gebärde");
			// 
			// txtGebaerdenCount
			// 
			this.txtGebaerdenCount.Location = new System.Drawing.Point(263, 20);
			this.txtGebaerdenCount.Name = "txtGebaerdenCount";
			this.txtGebaerdenCount.Size = new System.Drawing.Size(47, 20);
			this.txtGebaerdenCount.TabIndex = 14;
			this.toolTip1.SetToolTip(this.txtGebaerdenCount, "Anzahl Gebärden");
			// 
			// openFileDialog
			// 
			this.openFileDialog.FileName = "openFileDialog";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(9, 23);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(61, 13);
			this.label6.TabIndex = 28;
			this.label6.Text = "Kategorien:";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.txtCurrentIndex);
			this.panel1.Controls.Add(this.txtGebaerdenCount);
			this.panel1.Controls.Add(this.cmdPrevious);
			this.panel1.Controls.Add(this.cmdNext);
			this.panel1.Controls.Add(this.cmdFirst);
			this.panel1.Controls.Add(this.cmdLast);
			this.panel1.Location = new System.Drawing.Point(6, 423);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(335, 52);
			this.panel1.TabIndex = 37;
			// 
			// cmdPrevious
			// 
			this.cmdPrevious.BackgroundImage = global::Gebaerdenschule.Properties.Resources.minus;
			this.cmdPrevious.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.cmdPrevious.Location = new System.Drawing.Point(52, 13);
			this.cmdPrevious.Name = "cmdPrevious";
			this.cmdPrevious.Size = new System.Drawing.Size(42, 33);
			this.cmdPrevious.TabIndex = 23;
			this.toolTip1.SetToolTip(this.cmdPrevious, "Vorherige Gebärde");
			this.cmdPrevious.UseVisualStyleBackColor = true;
			this.cmdPrevious.Click += new System.EventHandler(this.cmdPrevious_Click);
			// 
			// cmdNext
			// 
			this.cmdNext.BackgroundImage = global::Gebaerdenschule.Properties.Resources.plus;
			this.cmdNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.cmdNext.Location = new System.Drawing.Point(167, 13);
			this.cmdNext.Name = "cmdNext";
			this.cmdNext.Size = new System.Drawing.Size(42, 33);
			this.cmdNext.TabIndex = 20;
			this.toolTip1.SetToolTip(this.cmdNext, "Nächste Gebärde");
			this.cmdNext.UseVisualStyleBackColor = true;
			this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
			// 
			// cmdFirst
			// 
			this.cmdFirst.BackgroundImage = global::Gebaerdenschule.Properties.Resources.Erste;
			this.cmdFirst.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.cmdFirst.Location = new System.Drawing.Point(4, 13);
			this.cmdFirst.Name = "cmdFirst";
			this.cmdFirst.Size = new System.Drawing.Size(42, 33);
			this.cmdFirst.TabIndex = 22;
			this.toolTip1.SetToolTip(this.cmdFirst, "Erste Gebärde");
			this.cmdFirst.UseVisualStyleBackColor = true;
			this.cmdFirst.Click += new System.EventHandler(this.cmdFirst_Click);
			// 
			// cmdLast
			// 
			this.cmdLast.BackgroundImage = global::Gebaerdenschule.Properties.Resources.Letzte;
			this.cmdLast.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.cmdLast.Location = new System.Drawing.Point(215, 13);
			this.cmdLast.Name = "cmdLast";
			this.cmdLast.Size = new System.Drawing.Size(42, 33);
			this.cmdLast.TabIndex = 21;
			this.toolTip1.SetToolTip(this.cmdLast, "Letzte Gebärde");
			this.cmdLast.UseVisualStyleBackColor = true;
			this.cmdLast.Click += new System.EventHandler(this.cmdLast_Click);
			// 
			// panelCategory
			// 
			this.panelCategory.Controls.Add(this.lblCategories);
			this.panelCategory.Controls.Add(this.label6);
			this.panelCategory.Location = new System.Drawing.Point(357, 423);
			this.panelCategory.Name = "panelCategory";
			this.panelCategory.Size = new System.Drawing.Size(656, 52);
			this.panelCategory.TabIndex = 38;
			// 
			// lblCategories
			// 
			this.lblCategories.Location = new System.Drawing.Point(65, 24);
			this.lblCategories.Name = "lblCategories";
			this.lblCategories.Size = new System.Drawing.Size(577, 28);
			this.lblCategories.TabIndex = 29;
			this.lblCategories.Text = " Cat1, Cat2, ...";
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateiToolStripMenuItem,
            this.einstellungenMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(1050, 24);
			this.menuStrip1.TabIndex = 39;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// dateiToolStripMenuItem
			// 
			this.dateiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.beendenToolStripMenuItem1});
			this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
			this.dateiToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
			this.dateiToolStripMenuItem.Text = "Datei";
			// 
			// beendenToolStripMenuItem1
			// 
			this.beendenToolStripMenuItem1.Name = "beendenToolStripMenuItem1";
			this.beendenToolStripMenuItem1.Size = new System.Drawing.Size(120, 22);
			this.beendenToolStripMenuItem1.Text = "Beenden";
			this.beendenToolStripMenuItem1.Click += new System.EventHandler(this.beendenToolStripMenuItem1_Click);
			// 
			// einstellungenMenuItem
			// 
			this.einstellungenMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.schriftToolStripMenuItem,
            this.beendenToolStripMenuItem});
			this.einstellungenMenuItem.Name = "einstellungenMenuItem";
			this.einstellungenMenuItem.Size = new System.Drawing.Size(90, 20);
			this.einstellungenMenuItem.Text = "Einstellungen";
			// 
			// schriftToolStripMenuItem
			// 
			this.schriftToolStripMenuItem.Name = "schriftToolStripMenuItem";
			this.schriftToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
			this.schriftToolStripMenuItem.Text = "Schrift";
			this.schriftToolStripMenuItem.Click += new System.EventHandler(this.schriftToolStripMenuItem_Click);
			// 
			// beendenToolStripMenuItem
			// 
			this.beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
			this.beendenToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
			this.beendenToolStripMenuItem.Text = "Beenden";
			this.beendenToolStripMenuItem.Click += new System.EventHandler(this.beendenToolStripMenuItem_Click);
			// 
			// gebaerdenSelectorSingle1
			// 
			this.gebaerdenSelectorSingle1.BackColor = System.Drawing.Color.Transparent;
			this.gebaerdenSelectorSingle1.CategoryFilter = true;
			this.gebaerdenSelectorSingle1.Location = new System.Drawing.Point(764, 40);
			this.gebaerdenSelectorSingle1.Name = "gebaerdenSelectorSingle1";
			this.gebaerdenSelectorSingle1.Size = new System.Drawing.Size(249, 383);
			this.gebaerdenSelectorSingle1.TabIndex = 40;
			this.gebaerdenSelectorSingle1.GebaerdeSelected += new System.EventHandler(this.gebaerdenSelectorSingle1_SelectedGebaerdeChanged);
			this.gebaerdenSelectorSingle1.CategorySelected += new System.EventHandler(this.gebaerdenSelectorSingle1_CategorySelected);
			// 
			// gebaerdenSound1
			// 
			this.gebaerdenSound1.BackColor = System.Drawing.Color.White;
			this.gebaerdenSound1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.gebaerdenSound1.Location = new System.Drawing.Point(673, 340);
			this.gebaerdenSound1.Name = "gebaerdenSound1";
			this.gebaerdenSound1.Size = new System.Drawing.Size(70, 72);
			this.gebaerdenSound1.TabIndex = 35;
			// 
			// gebaerdenUIElement1
			// 
			this.gebaerdenUIElement1.BackColor = System.Drawing.SystemColors.Window;
			this.gebaerdenUIElement1.Location = new System.Drawing.Point(6, 31);
			this.gebaerdenUIElement1.Name = "gebaerdenUIElement1";
			this.gebaerdenUIElement1.Size = new System.Drawing.Size(646, 382);
			this.gebaerdenUIElement1.TabIndex = 2;
			// 
			// ViewForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(1050, 533);
			this.Controls.Add(this.gebaerdenSelectorSingle1);
			this.Controls.Add(this.panelCategory);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.gebaerdenSound1);
			this.Controls.Add(this.gebaerdenUIElement1);
			this.Controls.Add(this.menuStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.MinimumSize = new System.Drawing.Size(600, 300);
			this.Name = "ViewForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Meine Gebärdenschule";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ViewForm_FormClosed);
			this.Load += new System.EventHandler(this.ViewForm_Load);
			this.Resize += new System.EventHandler(this.ViewForm_Resize);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panelCategory.ResumeLayout(false);
			this.panelCategory.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void ViewForm_Load(object sender, System.EventArgs e)
		{
			gebaerdenUIElement1.setFont(Config.Instance.getFontName(), Config.Instance.getFontSize());
		}

		private void ViewForm_Resize(object sender, System.EventArgs e)
		{
			int gap = 20;
			// The view takes the width left after the sound control, the selector and three gaps,
			// e.g. 1050 - 70 - 60 - 249 = 671.
			gebaerdenUIElement1.Width = this.Width - gebaerdenSound1.Width - 3 * gap - gebaerdenSelectorSingle1.Width;

			gebaerdenSound1.Left = gebaerdenUIElement1.Width + gap;

			// Integer math caps the height at about two thirds of the width, e.g. 671 / 3 * 2 =
			// 446.
			int max = gebaerdenUIElement1.Width / 3 * 2;
			gebaerdenUIElement1.Height = Math.Min(this.Height - panel1.Height - 4 * gap, max);
			
			panel1.Top = this.Height - panel1.Height - 2 * gap;
			panelCategory.Top = this.Height - panelCategory.Height - 2 * gap;

			// Aligns the sound control's bottom edge with the bottom of the view.
			gebaerdenSound1.Top = gebaerdenUIElement1.Height + gebaerdenUIElement1.Top - gebaerdenSound1.Height;

			gebaerdenSelectorSingle1.Left = gebaerdenSound1.Left + gebaerdenSound1.Width + gap;
			gebaerdenSelectorSingle1.Height = this.Height - panel1.Height - 4 * gap;
		}

		private void schriftToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			using (ConfigFontForm configFontForm = new ConfigFontForm())
				configFontForm.ShowDialog();
			// Reapplied after the dialog closes so any font change shows at once.
			gebaerdenUIElement1.setFont(Config.Instance.getFontName(), Config.Instance.getFontSize());
		}

		private void beendenToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void gebaerdenSelectorSingle1_SelectedGebaerdeChanged(object sender, System.EventArgs e)
		{
			// The cast assumes the selector raises this event with GebaerdeSelectedEventArgs.
			GebaerdeSelectedEventArgs gebaerdeArgs = (GebaerdeSelectedEventArgs) e;
			loadGebaerde(gebaerdeArgs.Gebaerde);
		}

		private void ViewForm_FormClosed(object sender, FormClosedEventArgs e) {
			Config.Instance.showStartForm();
		}

		private void beendenToolStripMenuItem1_Click(object sender, EventArgs e) {
			Close();
		}

		private void gebaerdenSelectorSingle1_CategorySelected(object sender, System.EventArgs e)
		{
			// Navigation now covers only the selector's listed items, and an empty category shows
			// a blank entry.
			gebaerden = gebaerdenSelectorSingle1.AvailableListedGebaerden;
			if(gebaerden.Count > 0)
				loadGebaerde((Gebaerde) gebaerden[0]);
			else
				loadGebaerde(new Gebaerde());
		}
	}
}
