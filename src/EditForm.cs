/*
 * A form for editing the card index of signs. From here the user can page through signs, change
 * the title, photos, symbol, sound and categories, and create or delete a sign. Two fields carry
 * the state: gebaerden, the list being paged (all signs, or the selector's category list), and
 * currentGebaerde, the sign that every edit handler changes. An edit handler saves that sign
 * through the DAO from Config, then redraws it with loadGebaerde. When an edit changes titles,
 * membership or categories, loadSerachField reloads the list before the redraw, so the shown index
 * and count match it.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using Gebaerdenschule.Data;
using Gebaerdenschule.Data.Dao;
using Gebaerdenschule.ImageEditor;
using Gebaerdenschule.UiComponents;
using Gebaerdenschule.UiComponents.input;

namespace Gebaerdenschule
{
	/// <summary>
	/// Form to create, change and delete signs (Gebaerden) in the card index.
	/// </summary>
	public class EditForm : Form
	{
		/// <summary>
		/// Written as description, bar, then semicolon-separated patterns. The three picture
		/// buttons set it on the shared dialog each time, because the sound button replaces the
		/// filter.
		/// </summary>
		private const string imageFilter = "Bilder (*.jpg, *.png, *.gif, *.bmp)|*.jpg;*.jpeg;*.png;*.gif;*.bmp";

		private System.ComponentModel.IContainer components;
		private GebaerdenUIElement gebaerdenUIElement1;
		private TextBox txtCurrentIndex;
		private TextBox txtGebaerdenCount;
		/// <summary>
		/// The navigation buttons move through this list in its order, and the index box shows a
		/// position in it.
		/// </summary>
		private ArrayList gebaerden = new ArrayList();
		private CategoryDaoInterface categoryDao;

		private Button cmdNext;
		private Button cmdLast;
		private Button cmdPrevious;
		private Button cmdFirst;
		private OpenFileDialog openFileDialog;
		/// <summary>
		/// Set only in loadGebaerde, which swaps null for a new sign, so the handlers never see
		/// null here once the constructor has run.
		/// </summary>
		private Gebaerde currentGebaerde;
		private Label label6;
		private GebaerdenSound gebaerdenSound1;
		private Panel panel1;
		private Panel panelCategory;
		private Panel panelEdit;
		private ToolTip toolTip1;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem einstellungenMenuItem;
		private ToolStripMenuItem schriftToolStripMenuItem;
		private ToolStripMenuItem passwortToolStripMenuItem;
		private Label lblCategories;
		private GebaerdenSelectorSingle gebaerdenSelectorSingle1;
		private ToolStripMenuItem dateiToolStripMenuItem;
		private ToolStripMenuItem beendenToolStripMenuItem1;
		private Label lblTitle;
		private TextBox txtTitle;
		private Button cmdNew;
		private Button cmdDelete;
		private Button cmdPhoto1;
		private Button cmdEditPhoto1;
		private Button cmdPhoto2;
		private Button cmdEditPhoto2;
		private Button cmdSymbol;
		private Button cmdSound;
		private ComboBox komCategory;
		private Button cmdAddCategory;
		private Button cmdRemoveCategory;

		public EditForm ()
		{
			InitializeComponent();
			// The demo flag picks the category DAO, as Gebaerde.getCategories does.
			if(Config.Instance.getDemo())
				categoryDao = new CategoryDemoDao();
			else
				categoryDao = new CategoryMdbDao();
			// categoryDao must be set before this call, which reads all category names through it,
			// and gebaerden must be filled before loadFirstGebaerde reads it.
			loadSerachField();
			loadFirstGebaerde();
		}

		/// <summary>
		/// Reads the signs again from Config, so the list and the count show new, deleted and
		/// renamed signs, and fills the category box with all category names. gebaerden gets a
		/// new list first: after a category pick it is the selector's own list, which
		/// setAvailableGebaerden empties before it reads its argument.
		/// </summary>
		private void loadSerachField () {
			gebaerden = Config.Instance.getGebaerden();
			gebaerdenSelectorSingle1.setAvailableGebaerden(gebaerden);
			komCategory.Items.Clear();
			komCategory.Items.AddRange(categoryDao.getAllCategories().ToArray());
		}

		/// <summary>
		/// With an empty list the form shows a new sign that is not in the list.
		/// </summary>
		private void loadFirstGebaerde () {
			if(gebaerden.Count > 0)
				loadGebaerde((Gebaerde) gebaerden[0]);
			else
				loadGebaerde(new Gebaerde());
		}

		/// <summary>
		/// Loads a Gebaerde into the UIElement
		/// </summary>
		private void loadGebaerde (Gebaerde gebaerde) {
			if(gebaerde == null)
				gebaerde = new Gebaerde();
			currentGebaerde = gebaerde;
			gebaerdenUIElement1.setGebaerde(gebaerde);
			gebaerdenSound1.setGebaerde(gebaerde);
			txtTitle.Text = gebaerde.getTitle();
			// Mono keeps Modified when Text is set from code, so it is reset here.
			txtTitle.Modified = false;
			
			// Example with five signs: the third shows "3" and "von 5". A sign outside the list,
			// such as one filtered out or never added, shows "6" and "von 5 (6)".
			if(gebaerden.Contains(gebaerde)) {
				txtCurrentIndex.Text = (gebaerden.IndexOf(gebaerde) + 1).ToString();
				txtGebaerdenCount.Text = "von " + gebaerden.Count;
			}
			else {
				txtCurrentIndex.Text = (gebaerden.Count + 1).ToString();
				txtGebaerdenCount.Text = "von " + gebaerden.Count + " (" + (gebaerden.Count + 1) + ")";
			}

			// Categories A and B give "A, B"; a sign with no category leaves the label blank.
			lblCategories.Text = "";
			foreach(String s in gebaerde.getCategories()) {
				if(lblCategories.Text != "")
					lblCategories.Text += ", ";
				lblCategories.Text += s;
			}
		}

		/// <summary>
		/// Stores the current sign and shows it again.
		/// </summary>
		private void save () {
			Config.Instance.getGebaerdenDao().save(currentGebaerde);
			// The redraw shows what the save changed, such as new picture file names.
			loadGebaerde(currentGebaerde);
		}

		private void cmdLast_Click(object sender, System.EventArgs e)
		{
			if(gebaerden.Count > 0)
				loadGebaerde((Gebaerde) gebaerden[gebaerden.Count - 1]);
		}

		private void cmdNext_Click(object sender, System.EventArgs e)
		{
			// IndexOf gives -1 for a sign outside the list, so Next then jumps to the first entry.
			// Previous does nothing in that case, and nothing at index 0 either.
			if(gebaerden.IndexOf(currentGebaerde) + 1 < gebaerden.Count)
				loadGebaerde((Gebaerde) gebaerden[gebaerden.IndexOf(currentGebaerde) + 1]);
		}

		private void cmdPrevious_Click(object sender, System.EventArgs e)
		{
			if(gebaerden.IndexOf(currentGebaerde) > 0)
				loadGebaerde((Gebaerde) gebaerden[gebaerden.IndexOf(currentGebaerde) - 1]);
		}

		private void cmdFirst_Click(object sender, System.EventArgs e)
		{
			if(gebaerden.Count > 0)
				loadGebaerde((Gebaerde) gebaerden[0]);
		}

		/// <summary>
		/// A title the user changed is stored when the box loses focus, and the list is read again
		/// to show it.
		/// </summary>
		private void txtTitle_Leave(object sender, System.EventArgs e)
		{
			// Modified is true only after the user types, because loadGebaerde clears it.
			if(txtTitle.Modified) {
				currentGebaerde.setTitle(txtTitle.Text);
				// The title is set on the object before the reload, so the rebuilt list shows the
				// new title.
				loadSerachField();
				save();
			}
		}

		private void cmdPhoto1_Click(object sender, System.EventArgs e)
		{
			openFileDialog.Filter = imageFilter;
			if(openFileDialog.ShowDialog() == DialogResult.OK)
				takeImage1(openFileDialog.FileName);
		}

		private void cmdPhoto2_Click(object sender, System.EventArgs e)
		{
			openFileDialog.Filter = imageFilter;
			if(openFileDialog.ShowDialog() == DialogResult.OK)
				takeImage2(openFileDialog.FileName);
		}

		/// <summary>
		/// FileManager copies the picture into the image folder under a free name.
		/// </summary>
		private void takeImage1(string path)
		{
			FileManager.addImage1ToGebaerde(path, currentGebaerde);
			save();
		}

		private void takeImage2(string path)
		{
			FileManager.addImage2ToGebaerde(path, currentGebaerde);
			save();
		}

		private void cmdSymbol_Click(object sender, System.EventArgs e)
		{
			openFileDialog.Filter = imageFilter;
			if(openFileDialog.ShowDialog() == DialogResult.OK) {
				FileManager.addSymbolToGebaerde(openFileDialog.FileName, currentGebaerde);
				save();
			}
		}

		/// <summary>
		/// Only WAV files are offered, because the sound button plays them through PlaySound.
		/// </summary>
		private void cmdSound_Click(object sender, System.EventArgs e)
		{
			openFileDialog.Filter = "Ton (*.wav)|*.wav";
			if(openFileDialog.ShowDialog() == DialogResult.OK) {
				FileManager.addSoundToGebaerde(openFileDialog.FileName, currentGebaerde);
				save();
			}
		}

		private void cmdEditPhoto1_Click(object sender, System.EventArgs e)
		{
			// false chooses photo 1 and true photo 2, both here and in editImage.
			editImage(false);
		}

		private void cmdEditPhoto2_Click(object sender, System.EventArgs e)
		{
			editImage(true);
		}

		/// <summary>
		/// The editor writes its copy into the temp folder, which clearTempFolder creates. The copy
		/// is taken in like a picture from a file, so the original photo stays as it is.
		/// </summary>
		private void editImage(bool second)
		{
			Config.Instance.clearTempFolder();
			ImageEditorForm imageEditor = new ImageEditorForm(currentGebaerde, second);
			// On Cancel nothing is taken in or saved.
			if(imageEditor.ShowDialog() == DialogResult.OK) {
				if(second)
					takeImage2(imageEditor.FileName);
				else
					takeImage1(imageEditor.FileName);
			}
		}

		/// <summary>
		/// The name fields start as "", as the DAOs load them. Saving gives the sign its id, which
		/// Config needs before it takes the sign.
		/// </summary>
		private void cmdNew_Click(object sender, System.EventArgs e)
		{
			Gebaerde gebaerde = new Gebaerde();
			gebaerde.setTitle("Neue Gebärde");
			gebaerde.setSymbolImageName("");
			gebaerde.setSoundFileName("");
			gebaerde.setPhoto1ImageName("");
			gebaerde.setPhoto2ImageName("");
			gebaerde.setSetName("");
			gebaerde.setStringIdentifier("");
			Config.Instance.getGebaerdenDao().save(gebaerde);
			Config.Instance.addNewGebaerde(gebaerde);
			// After the add, the reload puts the new sign in gebaerden, so the index box shows its
			// position rather than count + 1.
			loadSerachField();
			loadGebaerde(gebaerde);
		}

		private void cmdDelete_Click(object sender, System.EventArgs e)
		{
			if(MessageBox.Show("Soll die Gebärde " + currentGebaerde.getTitle() + " wirklich gelöscht werden?", "Gebärde löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
				// The database DAO sets the id to -1 when it deletes, so Config drops the sign first.
				Config.Instance.removeGebaerde(currentGebaerde.getId());
				Config.Instance.getGebaerdenDao().delete(currentGebaerde);
				loadSerachField();
				// The form then shows the first sign of the reloaded list, or a new sign if none
				// is left.
				loadFirstGebaerde();
			}
		}

		/// <summary>
		/// Takes the name in the box, picked from the list or typed as a new one.
		/// </summary>
		private void cmdAddCategory_Click(object sender, System.EventArgs e)
		{
			categoryDao.addCategory(currentGebaerde, komCategory.Text);
			// The reload lists a newly typed category name in the box; loadGebaerde rebuilds the
			// category label.
			loadSerachField();
			loadGebaerde(currentGebaerde);
		}

		private void cmdRemoveCategory_Click(object sender, System.EventArgs e)
		{
			categoryDao.removeCategory(currentGebaerde, komCategory.Text);
			loadSerachField();
			loadGebaerde(currentGebaerde);
		}

		/// <summary>
		/// The start screen asks for this password before it opens the form; an empty one means no
		/// question.
		/// </summary>
		private void passwortToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Config.Instance.setPassword(Input.getInput("Bitte das neue Passwort eingeben", true));
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container's components are released only on an explicit dispose; the
			// base class handles the rest.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditForm));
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
			this.komCategory = new System.Windows.Forms.ComboBox();
			this.cmdAddCategory = new System.Windows.Forms.Button();
			this.cmdRemoveCategory = new System.Windows.Forms.Button();
			this.panelEdit = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.txtTitle = new System.Windows.Forms.TextBox();
			this.cmdNew = new System.Windows.Forms.Button();
			this.cmdDelete = new System.Windows.Forms.Button();
			this.cmdPhoto1 = new System.Windows.Forms.Button();
			this.cmdEditPhoto1 = new System.Windows.Forms.Button();
			this.cmdPhoto2 = new System.Windows.Forms.Button();
			this.cmdEditPhoto2 = new System.Windows.Forms.Button();
			this.cmdSymbol = new System.Windows.Forms.Button();
			this.cmdSound = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.beendenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.einstellungenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.schriftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.passwortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gebaerdenSelectorSingle1 = new Gebaerdenschule.UiComponents.GebaerdenSelectorSingle();
			this.gebaerdenSound1 = new Gebaerdenschule.UiComponents.GebaerdenSound();
			this.gebaerdenUIElement1 = new Gebaerdenschule.UiComponents.GebaerdenUIElement();
			this.panel1.SuspendLayout();
			this.panelCategory.SuspendLayout();
			this.panelEdit.SuspendLayout();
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
			this.panel1.Location = new System.Drawing.Point(6, 490);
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
			this.panelCategory.Controls.Add(this.cmdRemoveCategory);
			this.panelCategory.Controls.Add(this.cmdAddCategory);
			this.panelCategory.Controls.Add(this.komCategory);
			this.panelCategory.Controls.Add(this.lblCategories);
			this.panelCategory.Controls.Add(this.label6);
			this.panelCategory.Location = new System.Drawing.Point(357, 490);
			this.panelCategory.Name = "panelCategory";
			this.panelCategory.Size = new System.Drawing.Size(656, 52);
			this.panelCategory.TabIndex = 38;
			// 
			// lblCategories
			// 
			this.lblCategories.Location = new System.Drawing.Point(65, 24);
			this.lblCategories.Name = "lblCategories";
			this.lblCategories.Size = new System.Drawing.Size(290, 28);
			this.lblCategories.TabIndex = 29;
			this.lblCategories.Text = " Cat1, Cat2, ...";
			// 
			// komCategory
			// 
			this.komCategory.FormattingEnabled = true;
			this.komCategory.Location = new System.Drawing.Point(360, 20);
			this.komCategory.Name = "komCategory";
			this.komCategory.Size = new System.Drawing.Size(120, 21);
			this.komCategory.TabIndex = 30;
			this.toolTip1.SetToolTip(this.komCategory, "Kategorie auswählen oder neu eingeben");
			// 
			// cmdAddCategory
			// 
			this.cmdAddCategory.Location = new System.Drawing.Point(486, 19);
			this.cmdAddCategory.Name = "cmdAddCategory";
			this.cmdAddCategory.Size = new System.Drawing.Size(80, 23);
			this.cmdAddCategory.TabIndex = 31;
			this.cmdAddCategory.Text = "Hinzufügen";
			this.toolTip1.SetToolTip(this.cmdAddCategory, "Kategorie der Gebärde hinzufügen");
			this.cmdAddCategory.UseVisualStyleBackColor = true;
			this.cmdAddCategory.Click += new System.EventHandler(this.cmdAddCategory_Click);
			// 
			// cmdRemoveCategory
			// 
			this.cmdRemoveCategory.Location = new System.Drawing.Point(572, 19);
			this.cmdRemoveCategory.Name = "cmdRemoveCategory";
			this.cmdRemoveCategory.Size = new System.Drawing.Size(80, 23);
			this.cmdRemoveCategory.TabIndex = 32;
			this.cmdRemoveCategory.Text = "Entfernen";
			this.toolTip1.SetToolTip(this.cmdRemoveCategory, "Kategorie von der Gebärde entfernen");
			this.cmdRemoveCategory.UseVisualStyleBackColor = true;
			this.cmdRemoveCategory.Click += new System.EventHandler(this.cmdRemoveCategory_Click);
			// 
			// panelEdit
			// 
			this.panelEdit.Controls.Add(this.lblTitle);
			this.panelEdit.Controls.Add(this.txtTitle);
			this.panelEdit.Controls.Add(this.cmdNew);
			this.panelEdit.Controls.Add(this.cmdDelete);
			this.panelEdit.Controls.Add(this.cmdPhoto1);
			this.panelEdit.Controls.Add(this.cmdEditPhoto1);
			this.panelEdit.Controls.Add(this.cmdPhoto2);
			this.panelEdit.Controls.Add(this.cmdEditPhoto2);
			this.panelEdit.Controls.Add(this.cmdSymbol);
			this.panelEdit.Controls.Add(this.cmdSound);
			this.panelEdit.Location = new System.Drawing.Point(6, 423);
			this.panelEdit.Name = "panelEdit";
			this.panelEdit.Size = new System.Drawing.Size(610, 60);
			this.panelEdit.TabIndex = 36;
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Location = new System.Drawing.Point(3, 8);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(33, 13);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "Titel:";
			// 
			// txtTitle
			// 
			this.txtTitle.Location = new System.Drawing.Point(45, 5);
			this.txtTitle.Name = "txtTitle";
			this.txtTitle.Size = new System.Drawing.Size(200, 20);
			this.txtTitle.TabIndex = 1;
			this.toolTip1.SetToolTip(this.txtTitle, "Titel der Gebärde");
			this.txtTitle.Leave += new System.EventHandler(this.txtTitle_Leave);
			// 
			// cmdNew
			// 
			this.cmdNew.Location = new System.Drawing.Point(45, 31);
			this.cmdNew.Name = "cmdNew";
			this.cmdNew.Size = new System.Drawing.Size(97, 23);
			this.cmdNew.TabIndex = 2;
			this.cmdNew.Text = "Neu";
			this.toolTip1.SetToolTip(this.cmdNew, "Neue Gebärde anlegen");
			this.cmdNew.UseVisualStyleBackColor = true;
			this.cmdNew.Click += new System.EventHandler(this.cmdNew_Click);
			// 
			// cmdDelete
			// 
			this.cmdDelete.Location = new System.Drawing.Point(148, 31);
			this.cmdDelete.Name = "cmdDelete";
			this.cmdDelete.Size = new System.Drawing.Size(97, 23);
			this.cmdDelete.TabIndex = 3;
			this.cmdDelete.Text = "Löschen";
			this.toolTip1.SetToolTip(this.cmdDelete, "Diese Gebärde löschen");
			this.cmdDelete.UseVisualStyleBackColor = true;
			this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
			// 
			// cmdPhoto1
			// 
			this.cmdPhoto1.Location = new System.Drawing.Point(260, 3);
			this.cmdPhoto1.Name = "cmdPhoto1";
			this.cmdPhoto1.Size = new System.Drawing.Size(110, 23);
			this.cmdPhoto1.TabIndex = 4;
			this.cmdPhoto1.Text = "Foto 1 laden";
			this.toolTip1.SetToolTip(this.cmdPhoto1, "Foto 1 aus einer Datei übernehmen");
			this.cmdPhoto1.UseVisualStyleBackColor = true;
			this.cmdPhoto1.Click += new System.EventHandler(this.cmdPhoto1_Click);
			// 
			// cmdEditPhoto1
			// 
			this.cmdEditPhoto1.Location = new System.Drawing.Point(260, 31);
			this.cmdEditPhoto1.Name = "cmdEditPhoto1";
			this.cmdEditPhoto1.Size = new System.Drawing.Size(110, 23);
			this.cmdEditPhoto1.TabIndex = 5;
			this.cmdEditPhoto1.Text = "Foto 1 bearbeiten";
			this.toolTip1.SetToolTip(this.cmdEditPhoto1, "Pfeile in Foto 1 einzeichnen");
			this.cmdEditPhoto1.UseVisualStyleBackColor = true;
			this.cmdEditPhoto1.Click += new System.EventHandler(this.cmdEditPhoto1_Click);
			// 
			// cmdPhoto2
			// 
			this.cmdPhoto2.Location = new System.Drawing.Point(376, 3);
			this.cmdPhoto2.Name = "cmdPhoto2";
			this.cmdPhoto2.Size = new System.Drawing.Size(110, 23);
			this.cmdPhoto2.TabIndex = 6;
			this.cmdPhoto2.Text = "Foto 2 laden";
			this.toolTip1.SetToolTip(this.cmdPhoto2, "Foto 2 aus einer Datei übernehmen");
			this.cmdPhoto2.UseVisualStyleBackColor = true;
			this.cmdPhoto2.Click += new System.EventHandler(this.cmdPhoto2_Click);
			// 
			// cmdEditPhoto2
			// 
			this.cmdEditPhoto2.Location = new System.Drawing.Point(376, 31);
			this.cmdEditPhoto2.Name = "cmdEditPhoto2";
			this.cmdEditPhoto2.Size = new System.Drawing.Size(110, 23);
			this.cmdEditPhoto2.TabIndex = 7;
			this.cmdEditPhoto2.Text = "Foto 2 bearbeiten";
			this.toolTip1.SetToolTip(this.cmdEditPhoto2, "Pfeile in Foto 2 einzeichnen");
			this.cmdEditPhoto2.UseVisualStyleBackColor = true;
			this.cmdEditPhoto2.Click += new System.EventHandler(this.cmdEditPhoto2_Click);
			// 
			// cmdSymbol
			// 
			this.cmdSymbol.Location = new System.Drawing.Point(492, 3);
			this.cmdSymbol.Name = "cmdSymbol";
			this.cmdSymbol.Size = new System.Drawing.Size(110, 23);
			this.cmdSymbol.TabIndex = 8;
			this.cmdSymbol.Text = "Symbol laden";
			this.toolTip1.SetToolTip(this.cmdSymbol, "Symbol aus einer Datei übernehmen");
			this.cmdSymbol.UseVisualStyleBackColor = true;
			this.cmdSymbol.Click += new System.EventHandler(this.cmdSymbol_Click);
			// 
			// cmdSound
			// 
			this.cmdSound.Location = new System.Drawing.Point(492, 31);
			this.cmdSound.Name = "cmdSound";
			this.cmdSound.Size = new System.Drawing.Size(110, 23);
			this.cmdSound.TabIndex = 9;
			this.cmdSound.Text = "Ton laden";
			this.toolTip1.SetToolTip(this.cmdSound, "Ton (WAV-Datei) übernehmen");
			this.cmdSound.UseVisualStyleBackColor = true;
			this.cmdSound.Click += new System.EventHandler(this.cmdSound_Click);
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
            this.passwortToolStripMenuItem});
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
			// passwortToolStripMenuItem
			// 
			this.passwortToolStripMenuItem.Name = "passwortToolStripMenuItem";
			this.passwortToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
			this.passwortToolStripMenuItem.Text = "Passwort";
			this.passwortToolStripMenuItem.Click += new System.EventHandler(this.passwortToolStripMenuItem_Click);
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
			// EditForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(1050, 600);
			this.Controls.Add(this.gebaerdenSelectorSingle1);
			this.Controls.Add(this.panelCategory);
			this.Controls.Add(this.panelEdit);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.gebaerdenSound1);
			this.Controls.Add(this.gebaerdenUIElement1);
			this.Controls.Add(this.menuStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.MinimumSize = new System.Drawing.Size(600, 300);
			this.Name = "EditForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Meine Gebärdenschule";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EditForm_FormClosed);
			this.Load += new System.EventHandler(this.EditForm_Load);
			this.Resize += new System.EventHandler(this.EditForm_Resize);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panelCategory.ResumeLayout(false);
			this.panelCategory.PerformLayout();
			this.panelEdit.ResumeLayout(false);
			this.panelEdit.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void EditForm_Load(object sender, System.EventArgs e)
		{
			// The font name and size from Config are applied once the form loads; the font menu
			// applies them again.
			gebaerdenUIElement1.setFont(Config.Instance.getFontName(), Config.Instance.getFontSize());
		}

		private void EditForm_Resize(object sender, System.EventArgs e)
		{
			int gap = 20;
			// A 1050-wide window with a 70-wide sound control, a 249-wide selector and three gaps
			// gives 1050 - 70 - 60 - 249 = 671.
			gebaerdenUIElement1.Width = this.Width - gebaerdenSound1.Width - 3 * gap - gebaerdenSelectorSingle1.Width;

			// Computed from the view's width alone, not its Left, so the space between them is gap
			// minus the view's Left offset.
			gebaerdenSound1.Left = gebaerdenUIElement1.Width + gap;

			// The height is capped at two thirds of the width; integer division runs first, so 671
			// gives 223 * 2 = 446. The row of edit buttons takes its height off the view.
			int max = gebaerdenUIElement1.Width / 3 * 2;
			// A 600-high window with a 52-high navigation panel and a 60-high edit row gives 600 -
			// 52 - 60 - 80 = 408, below the cap of 446, so the height is 408.
			gebaerdenUIElement1.Height = Math.Min(this.Height - panel1.Height - panelEdit.Height - 4 * gap, max);
			
			// Both bottom panels keep a distance of two gaps from the window's height: 600 - 52 -
			// 40 = 508.
			panel1.Top = this.Height - panel1.Height - 2 * gap;
			panelCategory.Top = this.Height - panelCategory.Height - 2 * gap;
			// The edit buttons sit right above the navigation.
			panelEdit.Top = panel1.Top - panelEdit.Height;

			// The sound control's bottom lines up with the view's bottom.
			gebaerdenSound1.Top = gebaerdenUIElement1.Height + gebaerdenUIElement1.Top - gebaerdenSound1.Height;

			gebaerdenSelectorSingle1.Left = gebaerdenSound1.Left + gebaerdenSound1.Width + gap;
			// The selector reaches down to the navigation row: 600 - 52 - 80 = 468.
			gebaerdenSelectorSingle1.Height = this.Height - panel1.Height - 4 * gap;
		}

		private void schriftToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			new ConfigFontForm().ShowDialog();
			// The font is applied again whatever the dialog returned.
			gebaerdenUIElement1.setFont(Config.Instance.getFontName(), Config.Instance.getFontSize());
		}

		private void gebaerdenSelectorSingle1_SelectedGebaerdeChanged(object sender, System.EventArgs e)
		{
			// The event is declared with plain EventArgs, so a cast is needed. Arguments of
			// another type would throw InvalidCastException.
			GebaerdeSelectedEventArgs gebaerdeArgs = (GebaerdeSelectedEventArgs) e;
			loadGebaerde(gebaerdeArgs.Gebaerde);
		}

		private void EditForm_FormClosed(object sender, FormClosedEventArgs e) {
			// Closing the editor, by the window or by Beenden, brings back the start form.
			Config.Instance.showStartForm();
		}

		private void beendenToolStripMenuItem1_Click(object sender, EventArgs e) {
			Close();
		}

		private void gebaerdenSelectorSingle1_CategorySelected(object sender, System.EventArgs e)
		{
			// From here on the navigation runs only through the chosen category's signs, until
			// loadSerachField restores the full list.
			gebaerden = gebaerdenSelectorSingle1.AvailableListedGebaerden;
			loadFirstGebaerde();
		}
	}
}
