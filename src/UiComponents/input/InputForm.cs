/*
 * Prompts for one line of text. The constructor sets the prompt and the masking, and OK or Enter
 * (through AcceptButton) closes the form. The caller then reads the input through getText.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gebaerdenschule.UiComponents.input
{
    /// <summary>
    /// Asks for one line of text; in password mode the typed text is masked.
    /// </summary>
    public class InputForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblText;
        private TextBox txtInput;
        private Button cmdOK;

        public InputForm(String text, bool passwordMode)
        {
            InitializeComponent();
            lblText.Text = text;
            txtInput.UseSystemPasswordChar = passwordMode;
        }

        public String getText()
        {
            return txtInput.Text;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Closing is all that OK does; the typed text stays in the box for getText.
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
            this.lblText = new Label();
            this.txtInput = new TextBox();
            this.cmdOK = new Button();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.Location = new Point(12, 15);
            this.lblText.Name = "lblText";
            this.lblText.Size = new Size(306, 20);
            this.lblText.TabIndex = 0;
            // 
            // txtInput
            // 
            this.txtInput.Location = new Point(15, 40);
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new Size(303, 20);
            this.txtInput.TabIndex = 1;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new Point(243, 72);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(75, 23);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            // 
            // InputForm
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(334, 107);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.txtInput);
            this.Controls.Add(this.lblText);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Meine Gebärdenschule";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
