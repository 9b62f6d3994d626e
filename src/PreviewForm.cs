/*
 * Topmost preview window filled by one docked GebaerdenUIElement. The element takes its font from
 * Config once, when the window is built, and then shows whichever sign setGebaerde passes in.
 */
using System;
using System.Windows.Forms;
using Gebaerdenschule.Data;
using Gebaerdenschule.UiComponents;

namespace Gebaerdenschule
{
    /// <summary>
    /// Preview window that Config opens for the sign marked in a selector.
    /// </summary>
    public class PreviewForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private GebaerdenUIElement gebaerdenUIElement1;

        public PreviewForm()
        {
            InitializeComponent();
            gebaerdenUIElement1.setFont(Config.Instance.getFontName(), Config.Instance.getFontSize());
        }

        /// <summary>
        /// Each call hands the new sign to the element, so one window can show several signs one
        /// after another.
        /// </summary>
        public void setGebaerde(Gebaerde gebaerde)
        {
            gebaerdenUIElement1.setGebaerde(gebaerde);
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
            this.gebaerdenUIElement1 = new Gebaerdenschule.UiComponents.GebaerdenUIElement();
            this.SuspendLayout();
            // 
            // gebaerdenUIElement1
            // 
            this.gebaerdenUIElement1.BackColor = System.Drawing.SystemColors.Window;
            this.gebaerdenUIElement1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gebaerdenUIElement1.Location = new System.Drawing.Point(0, 0);
            this.gebaerdenUIElement1.Name = "gebaerdenUIElement1";
            this.gebaerdenUIElement1.Size = new System.Drawing.Size(646, 382);
            this.gebaerdenUIElement1.TabIndex = 0;
            // 
            // PreviewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(646, 382);
            this.Controls.Add(this.gebaerdenUIElement1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PreviewForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Vorschau";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
