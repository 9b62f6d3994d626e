/*
 * Wraps a GebaerdenSelector in a modal dialog. The constructor fills it with the available and the
 * preselected signs, and OK sets a flag before closing. The caller then reads ClickedOK and, only
 * if it is true, takes the list from getSelectedGebaerden.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Gebaerdenschule.UiComponents;

namespace Gebaerdenschule.Games
{
    /// <summary>
    /// Lets the player choose the signs a game draws from, out of the user's signs.
    /// </summary>
    public class GameGebaerdenSelector : Form
    {
        private System.ComponentModel.IContainer components = null;
        private GebaerdenSelector gebaerdenSelector1;
        private Button cmdOK;
        private Button cmdCancel;
        /// <summary>
        /// Stays false on Cancel or when the window is closed through its frame, so callers treat
        /// anything but OK as a cancel.
        /// </summary>
        private bool clickedOK = false;

        public GameGebaerdenSelector(ArrayList availableGebaerden, ArrayList selectedGebaerden)
        {
            InitializeComponent();
            gebaerdenSelector1.setAvailableGebaerden(availableGebaerden);
            gebaerdenSelector1.setSelectedGebaerden(selectedGebaerden);
        }

        /// <summary>
        /// True only when the dialog was left with OK.
        /// </summary>
        public bool ClickedOK
        {
            get { return clickedOK; }
        }

        /// <summary>
        /// Reads the selector's current list at the time of the call; GameGestureForm uses it only
        /// after checking ClickedOK.
        /// </summary>
        public ArrayList getSelectedGebaerden()
        {
            return gebaerdenSelector1.getSelectedGebaerden();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            clickedOK = true;
            Close();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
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

        private void InitializeComponent()
        {
            this.gebaerdenSelector1 = new GebaerdenSelector();
            this.cmdOK = new Button();
            this.cmdCancel = new Button();
            this.SuspendLayout();
            // 
            // gebaerdenSelector1
            // 
            this.gebaerdenSelector1.AllButtonsVisible = true;
            this.gebaerdenSelector1.BackColor = Color.Transparent;
            this.gebaerdenSelector1.CategoryFilter = true;
            this.gebaerdenSelector1.Location = new Point(24, 12);
            this.gebaerdenSelector1.Name = "gebaerdenSelector1";
            this.gebaerdenSelector1.Size = new Size(518, 365);
            this.gebaerdenSelector1.TabIndex = 0;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new Point(346, 392);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(95, 30);
            this.cmdOK.TabIndex = 1;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new Point(447, 392);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(95, 30);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "Abbrechen";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
            // 
            // GameGebaerdenSelector
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(569, 437);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.gebaerdenSelector1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GameGebaerdenSelector";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Gebärdenauswahl";
            this.ResumeLayout(false);
        }
    }
}
