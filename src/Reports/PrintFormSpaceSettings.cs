/*
 * Lets the user edit five print spacings, each with one decimal place. The constructor copies each
 * float from the PrintSpaceSettings object into its NumericUpDown. OK casts the five values back
 * to float, writes them in the same order and closes the form. Cancel, Escape or closing the
 * window writes nothing, because the object is only changed in cmdOK_Click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gebaerdenschule.Reports
{
    /// <summary>
    /// Edits the spacings of the print layout in use. OK writes them through the setters of
    /// PrintSpaceSettings, which store them in Config under the layout's keys.
    /// </summary>
    public class PrintFormSpaceSettings : Form
    {
        private System.ComponentModel.IContainer components = null;
        private PrintSpaceSettings spaceSettings;
        private Label lblSpaceBetweenGebaerdenHorizontal;
        private Label lblSpaceBetweenGebaerdenVertical;
        private Label lblSpaceBetweenImageAndLogo;
        private Label lblSpaceBetweenImageAndBorder;
        private Label lblBorderBoxLineWidth;
        private NumericUpDown numericSpaceBetweenGebaerdenHorizontal;
        private NumericUpDown numericSpaceBetweenGebaerdenVertical;
        private NumericUpDown numericSpaceBetweenImageAndLogo;
        private NumericUpDown numericSpaceBetweenImageAndBorder;
        private NumericUpDown numericBorderBoxLineWidth;
        private Button cmdOK;
        private Button cmdCancel;

        public PrintFormSpaceSettings(PrintSpaceSettings spaceSettings)
        {
            // InitializeComponent must run first, because it creates the controls and sets their
            // Maximum. A stored value below 0 or above the maximum (500, or 50 for the line width)
            // makes the Value assignment throw.
            InitializeComponent();
            this.spaceSettings = spaceSettings;
            numericSpaceBetweenGebaerdenHorizontal.Value = (decimal)spaceSettings.SpaceBetweenGebaerdenHorizontal;
            numericSpaceBetweenGebaerdenVertical.Value = (decimal)spaceSettings.SpaceBetweenGebaerdenVertical;
            numericSpaceBetweenImageAndLogo.Value = (decimal)spaceSettings.SpaceBetweenImageAndLogo;
            numericSpaceBetweenImageAndBorder.Value = (decimal)spaceSettings.SpaceBetweenImageAndBorder;
            numericBorderBoxLineWidth.Value = (decimal)spaceSettings.BorderBoxLineWidth;
        }

        /// <summary>
        /// Pressing Enter also lands here, because cmdOK is the form's AcceptButton.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            spaceSettings.SpaceBetweenGebaerdenHorizontal = (float)numericSpaceBetweenGebaerdenHorizontal.Value;
            spaceSettings.SpaceBetweenGebaerdenVertical = (float)numericSpaceBetweenGebaerdenVertical.Value;
            spaceSettings.SpaceBetweenImageAndLogo = (float)numericSpaceBetweenImageAndLogo.Value;
            spaceSettings.SpaceBetweenImageAndBorder = (float)numericSpaceBetweenImageAndBorder.Value;
            spaceSettings.BorderBoxLineWidth = (float)numericBorderBoxLineWidth.Value;
            Close();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// This form never assigns components, so it stays null and only base.Dispose does any
        /// work.
        /// </summary>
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
            this.lblSpaceBetweenGebaerdenHorizontal = new Label();
            this.lblSpaceBetweenGebaerdenVertical = new Label();
            this.lblSpaceBetweenImageAndLogo = new Label();
            this.lblSpaceBetweenImageAndBorder = new Label();
            this.lblBorderBoxLineWidth = new Label();
            this.numericSpaceBetweenGebaerdenHorizontal = new NumericUpDown();
            this.numericSpaceBetweenGebaerdenVertical = new NumericUpDown();
            this.numericSpaceBetweenImageAndLogo = new NumericUpDown();
            this.numericSpaceBetweenImageAndBorder = new NumericUpDown();
            this.numericBorderBoxLineWidth = new NumericUpDown();
            this.cmdOK = new Button();
            this.cmdCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericSpaceBetweenGebaerdenHorizontal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSpaceBetweenGebaerdenVertical)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSpaceBetweenImageAndLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSpaceBetweenImageAndBorder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericBorderBoxLineWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSpaceBetweenGebaerdenHorizontal
            // 
            this.lblSpaceBetweenGebaerdenHorizontal.AutoSize = true;
            this.lblSpaceBetweenGebaerdenHorizontal.Location = new Point(24, 22);
            this.lblSpaceBetweenGebaerdenHorizontal.Name = "lblSpaceBetweenGebaerdenHorizontal";
            this.lblSpaceBetweenGebaerdenHorizontal.Size = new Size(200, 13);
            this.lblSpaceBetweenGebaerdenHorizontal.TabIndex = 0;
            this.lblSpaceBetweenGebaerdenHorizontal.Text = "Abstand zwischen den Gebärden (horizontal)";
            // 
            // lblSpaceBetweenGebaerdenVertical
            // 
            this.lblSpaceBetweenGebaerdenVertical.AutoSize = true;
            this.lblSpaceBetweenGebaerdenVertical.Location = new Point(24, 50);
            this.lblSpaceBetweenGebaerdenVertical.Name = "lblSpaceBetweenGebaerdenVertical";
            this.lblSpaceBetweenGebaerdenVertical.Size = new Size(200, 13);
            this.lblSpaceBetweenGebaerdenVertical.TabIndex = 2;
            this.lblSpaceBetweenGebaerdenVertical.Text = "Abstand zwischen den Gebärden (vertikal)";
            // 
            // lblSpaceBetweenImageAndLogo
            // 
            this.lblSpaceBetweenImageAndLogo.AutoSize = true;
            this.lblSpaceBetweenImageAndLogo.Location = new Point(24, 78);
            this.lblSpaceBetweenImageAndLogo.Name = "lblSpaceBetweenImageAndLogo";
            this.lblSpaceBetweenImageAndLogo.Size = new Size(200, 13);
            this.lblSpaceBetweenImageAndLogo.TabIndex = 4;
            this.lblSpaceBetweenImageAndLogo.Text = "Abstand zwischen Foto und Symbol";
            // 
            // lblSpaceBetweenImageAndBorder
            // 
            this.lblSpaceBetweenImageAndBorder.AutoSize = true;
            this.lblSpaceBetweenImageAndBorder.Location = new Point(24, 106);
            this.lblSpaceBetweenImageAndBorder.Name = "lblSpaceBetweenImageAndBorder";
            this.lblSpaceBetweenImageAndBorder.Size = new Size(200, 13);
            this.lblSpaceBetweenImageAndBorder.TabIndex = 6;
            this.lblSpaceBetweenImageAndBorder.Text = "Abstand zwischen Bild und Rahmen";
            // 
            // lblBorderBoxLineWidth
            // 
            this.lblBorderBoxLineWidth.AutoSize = true;
            this.lblBorderBoxLineWidth.Location = new Point(24, 134);
            this.lblBorderBoxLineWidth.Name = "lblBorderBoxLineWidth";
            this.lblBorderBoxLineWidth.Size = new Size(200, 13);
            this.lblBorderBoxLineWidth.TabIndex = 8;
            this.lblBorderBoxLineWidth.Text = "Rahmenbreite";
            // 
            // numericSpaceBetweenGebaerdenHorizontal
            // 
            this.numericSpaceBetweenGebaerdenHorizontal.DecimalPlaces = 1;
            this.numericSpaceBetweenGebaerdenHorizontal.Location = new Point(270, 20);
            this.numericSpaceBetweenGebaerdenHorizontal.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.numericSpaceBetweenGebaerdenHorizontal.Name = "numericSpaceBetweenGebaerdenHorizontal";
            this.numericSpaceBetweenGebaerdenHorizontal.Size = new Size(60, 20);
            this.numericSpaceBetweenGebaerdenHorizontal.TabIndex = 1;
            // 
            // numericSpaceBetweenGebaerdenVertical
            // 
            this.numericSpaceBetweenGebaerdenVertical.DecimalPlaces = 1;
            this.numericSpaceBetweenGebaerdenVertical.Location = new Point(270, 48);
            this.numericSpaceBetweenGebaerdenVertical.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.numericSpaceBetweenGebaerdenVertical.Name = "numericSpaceBetweenGebaerdenVertical";
            this.numericSpaceBetweenGebaerdenVertical.Size = new Size(60, 20);
            this.numericSpaceBetweenGebaerdenVertical.TabIndex = 3;
            // 
            // numericSpaceBetweenImageAndLogo
            // 
            this.numericSpaceBetweenImageAndLogo.DecimalPlaces = 1;
            this.numericSpaceBetweenImageAndLogo.Location = new Point(270, 76);
            this.numericSpaceBetweenImageAndLogo.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.numericSpaceBetweenImageAndLogo.Name = "numericSpaceBetweenImageAndLogo";
            this.numericSpaceBetweenImageAndLogo.Size = new Size(60, 20);
            this.numericSpaceBetweenImageAndLogo.TabIndex = 5;
            // 
            // numericSpaceBetweenImageAndBorder
            // 
            this.numericSpaceBetweenImageAndBorder.DecimalPlaces = 1;
            this.numericSpaceBetweenImageAndBorder.Location = new Point(270, 104);
            this.numericSpaceBetweenImageAndBorder.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.numericSpaceBetweenImageAndBorder.Name = "numericSpaceBetweenImageAndBorder";
            this.numericSpaceBetweenImageAndBorder.Size = new Size(60, 20);
            this.numericSpaceBetweenImageAndBorder.TabIndex = 7;
            // 
            // numericBorderBoxLineWidth
            // 
            this.numericBorderBoxLineWidth.DecimalPlaces = 1;
            this.numericBorderBoxLineWidth.Location = new Point(270, 132);
            this.numericBorderBoxLineWidth.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericBorderBoxLineWidth.Name = "numericBorderBoxLineWidth";
            this.numericBorderBoxLineWidth.Size = new Size(60, 20);
            this.numericBorderBoxLineWidth.TabIndex = 9;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new Point(174, 172);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(75, 23);
            this.cmdOK.TabIndex = 10;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new Point(255, 172);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(75, 23);
            this.cmdCancel.TabIndex = 11;
            this.cmdCancel.Text = "Abbrechen";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
            // 
            // PrintFormSpaceSettings
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(354, 210);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.numericBorderBoxLineWidth);
            this.Controls.Add(this.numericSpaceBetweenImageAndBorder);
            this.Controls.Add(this.numericSpaceBetweenImageAndLogo);
            this.Controls.Add(this.numericSpaceBetweenGebaerdenVertical);
            this.Controls.Add(this.numericSpaceBetweenGebaerdenHorizontal);
            this.Controls.Add(this.lblBorderBoxLineWidth);
            this.Controls.Add(this.lblSpaceBetweenImageAndBorder);
            this.Controls.Add(this.lblSpaceBetweenImageAndLogo);
            this.Controls.Add(this.lblSpaceBetweenGebaerdenVertical);
            this.Controls.Add(this.lblSpaceBetweenGebaerdenHorizontal);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintFormSpaceSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Abstände";
            ((System.ComponentModel.ISupportInitialize)(this.numericSpaceBetweenGebaerdenHorizontal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSpaceBetweenGebaerdenVertical)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSpaceBetweenImageAndLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSpaceBetweenImageAndBorder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericBorderBoxLineWidth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
