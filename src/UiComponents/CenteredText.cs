/*
 * A white control that draws its Text centred both horizontally and vertically in its client area,
 * using its Font and ForeColor. setText and setFont change the property and invalidate the
 * control. The Paint handler reads both again on each repaint, so a change shows only after that
 * repaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gebaerdenschule.UiComponents
{
    /// <summary>
    /// Draws its text centred in its whole area, as the printed card centres its title.
    /// </summary>
    public class CenteredText : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        public CenteredText()
        {
            InitializeComponent();
        }

        public void setText(string text)
        {
            this.Text = text;
            this.Invalidate();
        }

        /// <summary>
        /// A font that cannot be built throws here; ConfigFontForm catches that.
        /// </summary>
        public void setFont(string name, int size)
        {
            this.Font = new Font(name, size);
            this.Invalidate();
        }

        private void CenteredText_Paint(object sender, PaintEventArgs e)
        {
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            // The layout rectangle is the whole client area, so text wider than the control wraps
            // onto further lines, and those lines stay centred as a block.
            e.Graphics.DrawString(this.Text, this.Font, new SolidBrush(this.ForeColor), this.ClientRectangle, stringFormat);
        }

        private void CenteredText_Resize(object sender, EventArgs e)
        {
            // Repaints the whole area so the text is centred again in the new size.
            this.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CenteredText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "CenteredText";
            this.Size = new System.Drawing.Size(343, 106);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.CenteredText_Paint);
            this.Resize += new System.EventHandler(this.CenteredText_Resize);
            this.ResumeLayout(false);
        }
    }
}
