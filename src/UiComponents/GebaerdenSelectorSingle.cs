/*
 * Shows a filterable list of signs (Gebaerde) and reports the user's choice through events.
 * setAvailableGebaerden stores the full set, fills the list box and rebuilds the category combo
 * box. doFilter rebuilds the visible list from that set whenever the category or the search text
 * changes. The list box rows and availableListedGebaerden stay in the same order, so a row index
 * picks its entry directly. A single click raises GebaerdeMarked, a double click raises
 * GebaerdeMarked then GebaerdeSelected, and each filter run raises CategorySelected, while resize
 * lays out the child controls by hand according to the two filter flags.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Gebaerdenschule.Data;

namespace Gebaerdenschule.UiComponents
{
    public class GebaerdenSelectorSingle : UserControl
    {
        /// <summary>
        /// Raised on double click, after GebaerdeMarked, with a GebaerdeSelectedEventArgs carrying
        /// the chosen entry.
        /// </summary>
        public event EventHandler GebaerdeSelected;
        /// <summary>
        /// Raised at the end of every doFilter run; the argument holds the chosen category, or null
        /// when "- Alle Kategorien -" is shown.
        /// </summary>
        public event EventHandler CategorySelected;
        /// <summary>
        /// Raised whenever a row becomes selected, whether by single click or by double click.
        /// </summary>
        public event EventHandler GebaerdeMarked;

        private IContainer components;
        private ListBox listAvailableGebaerden;
        private ComboBox komCategory;
        private Label lblAvailable;
        private ToolTip toolTip1;
        private TextBox txtSearch;

        /// <summary>
        /// Raises marked before selected, so listeners on GebaerdeMarked have seen the entry before
        /// listeners on GebaerdeSelected run.
        /// </summary>
        private void selectGebaerde(Gebaerde gebaerde)
        {
            currentGebaerde = gebaerde;

            OnGebaerdeMarked(new GebaerdeSelectedEventArgs(currentGebaerde));
            OnGebaerdeSelected(new GebaerdeSelectedEventArgs(currentGebaerde));
        }

        protected virtual void OnGebaerdeSelected(GebaerdeSelectedEventArgs e)
        {
            if (GebaerdeSelected != null)
            {
                GebaerdeSelected(this, e);
            }
        }

        protected virtual void OnGebaerdeMarked(GebaerdeSelectedEventArgs e)
        {
            if (GebaerdeMarked != null)
            {
                GebaerdeMarked(this, e);
            }
        }

        protected virtual void OnCategorySelected(CategorySelectedEventArgs e)
        {
            if (CategorySelected != null)
            {
                CategorySelected(this, e);
            }
        }

        /// <summary>
        /// Full set passed to setAvailableGebaerden; filtering reads it but never changes it.
        /// </summary>
        private ArrayList availableGebaerden = new ArrayList();
        /// <summary>
        /// Entries currently shown, index for index with listAvailableGebaerden.Items; any code
        /// that changes one must change the other the same way, or row lookups pick the wrong
        /// entry.
        /// </summary>
        private ArrayList availableListedGebaerden = new ArrayList();
        private Gebaerde currentGebaerde;
        private bool categoryFilter = true;
        private bool searchFilter = true;

        public Gebaerde CurrentGebaerde
        {
            get
            {
                return currentGebaerde;
            }
        }

        public ArrayList AvailableListedGebaerden
        {
            get
            {
                return availableListedGebaerden;
            }
        }
        
        public bool CategoryFilter
        {
            get { return categoryFilter; }
            // Rebuilds the categories only when turned on; turning it off just hides the combo box
            // in resize and leaves its old items in place.
            set { categoryFilter = value; loadCategories(); resize(); }
        }

        public bool SearchFilter
        {
            get { return searchFilter; }
            set { searchFilter = value; resize(); }
        }

        public GebaerdenSelectorSingle()
        {
            InitializeComponent();

            resize();

            komCategory.Text = "- Alle Kategorien -";
        }

        /// <summary>
        /// Copies the given entries into the control's own lists, so later changes to the caller's
        /// list don't reach the control; all entries are shown unfiltered afterwards.
        /// </summary>
        public void setAvailableGebaerden(ArrayList availableGebaerden)
        {
            listAvailableGebaerden.Items.Clear();
            this.availableGebaerden.Clear();
            availableListedGebaerden.Clear();

            foreach (Gebaerde gebaerde in availableGebaerden)
            {
                listAvailableGebaerden.Items.Add(gebaerde.getTitle());
                availableListedGebaerden.Add(gebaerde);
                this.availableGebaerden.Add(gebaerde);
            }

            loadCategories();
        }        

        /// <summary>
        /// Collects each distinct category across all entries, sorts them and puts the "- Alle
        /// Kategorien -" placeholder first; doFilter compares against that exact text to mean no
        /// category filter. Does nothing while the category filter is off.
        /// </summary>
        private void loadCategories()
        {
            if (categoryFilter)
            {
                ArrayList cats = new ArrayList();

                foreach (Gebaerde gebaerde in availableGebaerden)
                {
                    foreach (String cat in gebaerde.getCategories())
                    {
                        if (!cats.Contains(cat))
                        {
                            cats.Add(cat);
                        }
                    }
                }

                cats.Sort();

                komCategory.Items.Clear();
                komCategory.Items.Add("- Alle Kategorien -");
                foreach (String cat in cats)
                {
                    komCategory.Items.Add(cat);
                }

            }
        }


        private void listAvailableGebaerden_DoubleClick(object sender, EventArgs e)
        {
            if (listAvailableGebaerden.SelectedIndex >= 0)
            {
                // The row index maps straight into availableListedGebaerden because both are
                // filled in step.
                selectGebaerde(((Gebaerde)availableListedGebaerden[listAvailableGebaerden.SelectedIndex]));
            }
        }

        private void GebaerdenSelectorSingle_Resize(object sender, EventArgs e)
        {
            resize();
        }

        /// <summary>
        /// Stacks label, combo box, search box and list from top to bottom. With both filters on, a
        /// search box height of 20 and a label height of 13, top_offset is 30 + 20 = 50, so the
        /// list starts at 63 and in a 365 pixel high control is 302 high.
        /// </summary>
        private void resize()
        {
            int top_offset = 0;

            if (categoryFilter)
            {
                top_offset = 30;
            }

            if (searchFilter)
            {
                top_offset += txtSearch.Height;
            }

            listAvailableGebaerden.Width = this.Width;
            listAvailableGebaerden.Left = 0;
            listAvailableGebaerden.Top = top_offset + lblAvailable.Height;
            listAvailableGebaerden.Height = this.Height - listAvailableGebaerden.Top;
            komCategory.Top = lblAvailable.Height;
            komCategory.Left = listAvailableGebaerden.Left;
            komCategory.Width = listAvailableGebaerden.Width;
            komCategory.Visible = categoryFilter;

            // Search box
            if (categoryFilter)
            {
                // Leaves a 5 pixel gap under the combo box; without the category filter the search
                // box takes the combo box's place.
                txtSearch.Top = komCategory.Top + komCategory.Height + 5;
            }
            else
            {
                txtSearch.Top = komCategory.Top;
            }
            txtSearch.Left = listAvailableGebaerden.Left;
            txtSearch.Width = listAvailableGebaerden.Width;
            txtSearch.Visible = searchFilter;

            // Other
            lblAvailable.Top = 0;
            lblAvailable.Left = 0;
        }

        /// <summary>
        /// Stell ein, ob die Steuerelement enabled ist. Sollte verwendet 
        /// werden statt der festen Eigenschaft Enabled, wenn innerhalb einer "richtigen"
        /// Datenbank gearbeitet wird. Da dann die Navigation aktiv bleibt, während die Gebärdenliste
        /// nicht mehr zugänglich ist. Zudem sind die einzelnen Elemente im Control wieder unabhängig
        /// voneinander zu bearbeiten.
        /// </summary>
        /// <param name="enabled"></param>
        public void setEnabled(bool enabled)
        {
            komCategory.Enabled = enabled;
            txtSearch.Enabled = enabled;
            listAvailableGebaerden.Enabled = enabled;
        }

        private void komCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            doFilter();
        }

        /// <summary>
        /// Unlike a double click, this only marks the entry and does not raise GebaerdeSelected.
        /// </summary>
        private void listAvailableGebaerden_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listAvailableGebaerden.SelectedIndex >= 0)
            {
                currentGebaerde = (Gebaerde)availableListedGebaerden[listAvailableGebaerden.SelectedIndex];
                OnGebaerdeMarked(new GebaerdeSelectedEventArgs(currentGebaerde));
            }
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            doFilter();
        }

        /// <summary>
        /// Keeps an entry when its categories contain the combo box text, or the all-categories
        /// placeholder is shown, and its title contains the search text, both compared in lower
        /// case. Empty search text and the "- suchen -" placeholder let every title through; for
        /// example, search text "hand" keeps a title "Handtuch".
        /// </summary>
        private void doFilter()
        {
            String filterCat = komCategory.Text;
            String filterTitle = txtSearch.Text;
            availableListedGebaerden.Clear();
            listAvailableGebaerden.Items.Clear();

            foreach (Gebaerde gebaerde in availableGebaerden)
            {
                if (gebaerde.getCategories().Contains(filterCat) || filterCat == "- Alle Kategorien -")
                {
                    if (!(filterTitle == null
                        || filterTitle == ""
                        || filterTitle.Equals("- suchen -")
                        || gebaerde.getTitle().ToLower().Contains(filterTitle.ToLower())))
                    {
                        continue;
                    }
                    listAvailableGebaerden.Items.Add(gebaerde.getTitle());
                    availableListedGebaerden.Add(gebaerde);
                }
            }

            // The placeholder is reported as null so listeners need not know its text.
            if (filterCat == "- Alle Kategorien -")
            {
                OnCategorySelected(new CategorySelectedEventArgs(null));
            }
            else
            {
                OnCategorySelected(new CategorySelectedEventArgs(filterCat));
            }
        }

        /// <summary>
        /// Clears the placeholder on focus; the change fires TextChanged and so doFilter, which
        /// treats empty text as no title filter.
        /// </summary>
        private void txtSearch_Enter(object sender, EventArgs e)
        {
            if (txtSearch.Text.Equals("- suchen -"))
            {
                txtSearch.Text = "";
            }
        }

        /// <summary>
        /// Restores the placeholder when the box is left empty; doFilter ignores that text as well.
        /// </summary>
        private void txtSearch_Leave(object sender, EventArgs e)
        {
            if (txtSearch.Text.Equals(""))
            {
                txtSearch.Text = "- suchen -";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides placing the controls, wires the event handlers above and starts the search box
        /// with the "- suchen -" placeholder.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listAvailableGebaerden = new System.Windows.Forms.ListBox();
            this.komCategory = new System.Windows.Forms.ComboBox();
            this.lblAvailable = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // listAvailableGebaerden
            // 
            this.listAvailableGebaerden.FormattingEnabled = true;
            this.listAvailableGebaerden.Location = new System.Drawing.Point(11, 85);
            this.listAvailableGebaerden.Name = "listAvailableGebaerden";
            this.listAvailableGebaerden.Size = new System.Drawing.Size(220, 277);
            this.listAvailableGebaerden.TabIndex = 0;
            this.toolTip1.SetToolTip(this.listAvailableGebaerden, "Liste der verfügbaren Gebärden");
            this.listAvailableGebaerden.SelectedIndexChanged += new System.EventHandler(this.listAvailableGebaerden_SelectedIndexChanged);
            this.listAvailableGebaerden.DoubleClick += new System.EventHandler(this.listAvailableGebaerden_DoubleClick);
            // 
            // komCategory
            // 
            this.komCategory.FormattingEnabled = true;
            this.komCategory.Location = new System.Drawing.Point(12, 30);
            this.komCategory.Name = "komCategory";
            this.komCategory.Size = new System.Drawing.Size(219, 21);
            this.komCategory.TabIndex = 5;
            this.toolTip1.SetToolTip(this.komCategory, "Gebärden einer bestimmten Kategorie anzeigen");
            this.komCategory.SelectedIndexChanged += new System.EventHandler(this.komCategory_SelectedIndexChanged);
            // 
            // lblAvailable
            // 
            this.lblAvailable.AutoSize = true;
            this.lblAvailable.Location = new System.Drawing.Point(9, 5);
            this.lblAvailable.Name = "lblAvailable";
            this.lblAvailable.Size = new System.Drawing.Size(109, 13);
            this.lblAvailable.TabIndex = 11;
            this.lblAvailable.Text = "Verfügbare Gebärden";
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(11, 57);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(220, 20);
            this.txtSearch.TabIndex = 12;
            this.txtSearch.Text = "- suchen -";
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            this.txtSearch.Enter += new System.EventHandler(this.txtSearch_Enter);
            this.txtSearch.Leave += new System.EventHandler(this.txtSearch_Leave);
            // 
            // GebaerdenSelectorSingle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.lblAvailable);
            this.Controls.Add(this.komCategory);
            this.Controls.Add(this.listAvailableGebaerden);
            this.Name = "GebaerdenSelectorSingle";
            this.Size = new System.Drawing.Size(249, 365);
            this.Resize += new System.EventHandler(this.GebaerdenSelectorSingle_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
