/*
 * Small fixed dialog that shows the program name and the version, which it reads from
 * Config.Instance once when it is built; OK or Enter closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gebaerdenschule
{
    /// <summary>
    /// Shows the program's name and version.
    /// </summary>
    public class InfoForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblName;
        private Label lblVersion;
        private Button cmdOK;

        public InfoForm()
        {
            InitializeComponent();
            // Replaces the placeholder text from InitializeComponent, so the label shows the
            // running program's version string.
            lblVersion.Text = "Version " + Config.Instance.getVersion();
        }

        private void cmdOK_Click(object sender, EventArgs e)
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
            this.lblName = new Label();
            this.lblVersion = new Label();
            this.cmdOK = new Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new Point(32, 23);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(216, 25);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Meine Gebärdenschule";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(34, 63);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(42, 13);
            this.lblVersion.TabIndex = 1;
            this.lblVersion.Text = "Version";
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new Point(232, 100);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(75, 23);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            // 
            // InfoForm
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(330, 140);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblName);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InfoForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Info";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
