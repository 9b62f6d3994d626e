/*
 * Top-most status window with no control box. It shows a fixed message and a current-state line
 * that can be updated. Each change pumps the message loop, so the text is painted while the caller
 * does long work on the UI thread.
 */
using System;
using System.Windows.Forms;

namespace Gebaerdenschule.UiComponents
{
    public class LoadingForm : Form
    {
        private System.ComponentModel.IContainer components;
        private Label lblLoadingText;
        private Label lblCurrentState;

        public LoadingForm(string text)
        {
            InitializeComponent();
            lblLoadingText.Text = text;

            // Tuns: man sieht es halt erst wenns angezeigt wird
            Application.DoEvents();
        }

        public void setCurrentState(String text)
        {
            lblCurrentState.Text = text;
            // Without this the new text would not be painted until the caller's loop returns.
            Application.DoEvents();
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
            this.lblLoadingText = new Label();
            this.lblCurrentState = new Label();
            this.SuspendLayout();
            // 
            // lblLoadingText
            // 
            this.lblLoadingText.Location = new System.Drawing.Point(12, 19);
            this.lblLoadingText.Name = "lblLoadingText";
            this.lblLoadingText.Size = new System.Drawing.Size(377, 86);
            this.lblLoadingText.TabIndex = 0;
            this.lblLoadingText.Text = "label1";
            // 
            // lblCurrentState
            // 
            this.lblCurrentState.Location = new System.Drawing.Point(12, 105);
            this.lblCurrentState.Name = "lblCurrentState";
            this.lblCurrentState.Size = new System.Drawing.Size(377, 36);
            this.lblCurrentState.TabIndex = 1;
            // 
            // LoadingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(412, 150);
            this.ControlBox = false;
            this.Controls.Add(this.lblCurrentState);
            this.Controls.Add(this.lblLoadingText);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoadingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Laden...";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
