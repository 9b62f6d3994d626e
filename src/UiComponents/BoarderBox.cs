/*
 * Draws a frame from four edge panels inside a transparent control: on each resize the panels are
 * laid along the edges at the current border width, and a click on any panel is raised as the
 * control's own Click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gebaerdenschule.UiComponents
{
    public partial class BoarderBox : UserControl
    {
        public BoarderBox()
        {
            InitializeComponent();
       }

        public void setBorderColor(Color color)
        {
            panelBottom.BackColor = color;
            panelLeft.BackColor = color;
            panelRight.BackColor = color;
            panelTop.BackColor = color;
        }

        private void panel_Click(object sender, EventArgs e)
        {
            this.OnClick(e);
        }

        private void BoarderBox_Resize(object sender, EventArgs e)
        {
            resize();
        }

        public void setBorderWidth(int width)
        {
            // Only stores the width; the panels keep their old size until the next Resize runs
            // resize.
            borderWidth = width;
        }

        /// <summary>
        /// Top and bottom span the full width and left and right the full height, so the corners
        /// overlap; at 390x266 with width 5 the bottom panel sits at y=261 and the right one at
        /// x=385.
        /// </summary>
        private void resize()
        {
            panelTop.Left = 0;
            panelTop.Top = 0;
            panelTop.Width = Width;
            panelTop.Height = borderWidth;
            
            panelBottom.Left = 0;
            panelBottom.Top = Height - borderWidth;
            panelBottom.Width = Width;
            panelBottom.Height = borderWidth;

            panelLeft.Left = 0;
            panelLeft.Top = 0;
            panelLeft.Width = borderWidth;
            panelLeft.Height = Height;

            panelRight.Left = Width - borderWidth;
            panelRight.Top = 0;
            panelRight.Width = borderWidth;
            panelRight.Height = Height;
        }
    }
}
