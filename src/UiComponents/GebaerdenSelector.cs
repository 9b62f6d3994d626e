/*
 * Two-list picker: the embedded GebaerdenSelectorSingle offers Gebaerden on the right and the list
 * box on the left shows the chosen ones. selectedGebaerden and the list box items are kept in the
 * same order, so a list index leads straight to its Gebaerde object, and adding or removing goes
 * through selectGebaerde and unselectGebaerde to keep that. Marking an item on either side updates
 * the shared preview through Config, and category choices from the right side are re-raised as
 * this control's CategorySelected.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using Gebaerdenschule.Data;

namespace Gebaerdenschule.UiComponents
{
	public partial class GebaerdenSelector : UserControl
	{
		/// <summary>
		/// Entry i is the Gebaerde whose title is item i of listSelectedGebaerden; the list box
		/// holds only titles, so this list is the way back to the objects.
		/// </summary>
		private ArrayList selectedGebaerden = new ArrayList();
        /// <summary>
        /// Last Gebaerde marked on either side, used by the preview button; null until something
        /// has been marked.
        /// </summary>
        private Gebaerde currentGebaerde; 

            
		public GebaerdenSelector()
		{
			InitializeComponent();
            // Lays the controls out for the initial size before any Resize event arrives.
            resize();
		}

        public void setAvailableGebaerden(ArrayList availableGebaerden)
        {
            gebaerdenSelectorSingle1.setAvailableGebaerden(availableGebaerden);
        }

        /// <summary>
        /// The parameter hides the field, hence this.; entries are copied into the internal list,
        /// so the caller's list is not kept.
        /// </summary>
        public void setSelectedGebaerden(ArrayList selectedGebaerden)
        {
            this.selectedGebaerden.Clear();
            listSelectedGebaerden.Items.Clear();

            foreach(Gebaerde gebaerde in selectedGebaerden)
            {
                listSelectedGebaerden.Items.Add(gebaerde.getTitle());
                this.selectedGebaerden.Add(gebaerde);
            }
        }

        /// <summary>
        /// Contains makes a second add of the same Gebaerde do nothing, so add-all can be pressed
        /// repeatedly.
        /// </summary>
        private void selectGebaerde(Gebaerde gebaerde)
        {
            if(!selectedGebaerden.Contains(gebaerde))
            {
                selectedGebaerden.Add(gebaerde);
                listSelectedGebaerden.Items.Add(gebaerde.getTitle());
            }
        }

        private void unselectGebaerde(Gebaerde gebaerde)
        {
            if (selectedGebaerden.Contains(gebaerde))
            {
                // The row index must be read before the object is removed, otherwise IndexOf
                // returns -1 and RemoveAt throws.
                listSelectedGebaerden.Items.RemoveAt(selectedGebaerden.IndexOf(gebaerde));
                selectedGebaerden.Remove(gebaerde);
            }
        }

        /// <summary>
        /// Returns the internal list itself, so the caller sees later edits made in this control.
        /// </summary>
        public ArrayList getSelectedGebaerden()
        {
            return selectedGebaerden;
        }

        private void listSelectedGebaerden_DoubleClick(object sender, EventArgs e)
        {
            if(listSelectedGebaerden.SelectedIndex >= 0)
            {
                unselectGebaerde((Gebaerde)selectedGebaerden[listSelectedGebaerden.SelectedIndex]);
            }
        }

        private void GebaerdenSelector_Resize(object sender, EventArgs e)
        {
            resize();
        }

        /// <summary>
        /// Splits the width around a central button column; at 505x365 both lists are 213 wide, the
        /// right one starts at x=292, the buttons sit at x=233 and their tops run 103, 143, 183,
        /// 223, 263.
        /// </summary>
        private void resize()
        {
            // Left list
            listSelectedGebaerden.Top = lblSelected.Height;
            // The list starts below the label and fills the remaining height.
            listSelectedGebaerden.Height = Height - listSelectedGebaerden.Top;
            listSelectedGebaerden.Width = (int)Math.Ceiling(Width/2.0 - 40);

            // Right list
            gebaerdenSelectorSingle1.Width = (int)Math.Ceiling(Width / 2.0 - 40);
            gebaerdenSelectorSingle1.Left = (int)Math.Ceiling(Width / 2.0 + 39);
            gebaerdenSelectorSingle1.Top = 0;
            gebaerdenSelectorSingle1.Height = Height;


            // Label
            lblSelected.Top = 0;
            lblSelected.Left = 0;

            // Buttons
            cmdLeft.Left = (int)Math.Ceiling(Width / 2.0 - 20);
            cmdRight.Left = (int)Math.Ceiling(Width / 2.0 - 20);
            cmdLeft.Top = (int)Math.Ceiling(Height / 2.0 - 80);
            cmdRight.Top = (int)Math.Ceiling(Height / 2.0 - 40);

            cmdAddAll.Top = (int)Math.Ceiling(Height / 2.0 - 0);
            cmdAddAll.Left = (int)Math.Ceiling(Width / 2.0 - 20);
            
            cmdRemoveAll.Top = (int)Math.Ceiling(Height / 2.0 + 40);
            cmdRemoveAll.Left = (int)Math.Ceiling(Width / 2.0 - 20);

            cmdPreview.Top = (int)Math.Ceiling(Height / 2.0 + 80);
            cmdPreview.Left = (int)Math.Ceiling(Width / 2.0 - 20);
        }

        private void cmdRight_Click(object sender, EventArgs e)
        {
            if (listSelectedGebaerden.SelectedIndex >= 0)
            {
                unselectGebaerde((Gebaerde)selectedGebaerden[listSelectedGebaerden.SelectedIndex]);
            }
        }

        private void cmdLeft_Click(object sender, EventArgs e)
        {
            // Adds the item currently highlighted on the right side; nothing happens when none is.
            if (gebaerdenSelectorSingle1.CurrentGebaerde != null)
            {
                selectGebaerde(gebaerdenSelectorSingle1.CurrentGebaerde);
            }
        }

        /// <summary>
        /// cmdPreview is left as it is, so previewing still works while editing is disabled.
        /// </summary>
        public void setEnabled(Boolean enabled)
        {
            cmdLeft.Enabled = enabled;
            cmdRight.Enabled = enabled;
            cmdAddAll.Enabled = enabled;
            cmdRemoveAll.Enabled = enabled;
            gebaerdenSelectorSingle1.Enabled = enabled;
            listSelectedGebaerden.Enabled = enabled;
        }

        public void setAllButtonsVisible(Boolean visible)
        {
            cmdAddAll.Visible = visible;
            cmdRemoveAll.Visible = visible;
        }

        /// <summary>
        /// The getter reads only cmdAddAll, the setter changes both buttons.
        /// </summary>
        public Boolean AllButtonsVisible
        {
            get { return cmdAddAll.Visible; }
            set { setAllButtonsVisible(value); }
        }

        private void cmdAddAll_Click(object sender, EventArgs e)
        {
            // Already selected entries are skipped by selectGebaerde.
            foreach (Gebaerde gebaerde in gebaerdenSelectorSingle1.AvailableListedGebaerden)
            {
                selectGebaerde(gebaerde);
            }
        }

        private void cmdRemoveAll_Click(object sender, EventArgs e)
        {
            // Works on a copy because unselectGebaerde removes from selectedGebaerden, and
            // changing an ArrayList while foreach enumerates it throws InvalidOperationException.
            ArrayList gebaerden = new ArrayList();

            foreach (Gebaerde gebaerde in selectedGebaerden)
            {
                gebaerden.Add(gebaerde);
            }

            foreach (Gebaerde gebaerde in gebaerden)  
            {
                unselectGebaerde(gebaerde);
            }
        }

        private void cmdPreview_Click(object sender, EventArgs e)
        {
            // currentGebaerde may still be null here if nothing has been marked.
            Config.Instance.showPreview(currentGebaerde);
        }

        private void showCurrentGebaerde()
        {
            Config.Instance.changePreview(currentGebaerde);
        }

        private void listSelectedGebaerden_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A -1 index, for no selection, is ignored.
            if (listSelectedGebaerden.SelectedIndex >= 0)
            {
                currentGebaerde = (Gebaerde)selectedGebaerden[listSelectedGebaerden.SelectedIndex];
                showCurrentGebaerde();
            }
        }

        private void gebaerdenSelectorSingle1_GebaerdeSelected(object sender, EventArgs e)
        {
            // The cast requires the right-hand control to send GebaerdeSelectedEventArgs; any
            // other type throws InvalidCastException.
            GebaerdeSelectedEventArgs args = (GebaerdeSelectedEventArgs)e;

            if(args.Gebaerde != null)
            {
                selectGebaerde(args.Gebaerde);
            }
        }

        private void gebaerdenSelectorSingle1_GebaerdeMarked(object sender, EventArgs e)
        {
            // Marking only moves the preview; unlike GebaerdeSelected it does not add to the
            // selection.
            GebaerdeSelectedEventArgs args = (GebaerdeSelectedEventArgs)e;

            if (args.Gebaerde != null)
            {
                currentGebaerde = args.Gebaerde;
                showCurrentGebaerde();
            }
        }

        private void gebaerdenSelectorSingle1_CategorySelected(object sender, EventArgs e)
        {
            OnCategorySelected((CategorySelectedEventArgs)e);
        }

        public event System.EventHandler CategorySelected;
        /// <summary>
        /// Re-raised with this control as sender; nothing is raised when no handler is attached.
        /// </summary>
        protected virtual void OnCategorySelected(CategorySelectedEventArgs e)
        {
            if (CategorySelected != null)
            {
                CategorySelected(this, e);
            }
        }

        public Boolean CategoryFilter
        {
            get { return gebaerdenSelectorSingle1.CategoryFilter; }
            set { gebaerdenSelectorSingle1.CategoryFilter = value; }
        }
    }
}
