namespace Gebaerdenschule.Games
{
    partial class CorrectAnswerForm
    {
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
	protected override void Dispose(bool disposing)
	{
	    if (disposing && (components != null))
	    {
		components.Dispose();
	    }
	    base.Dispose(disposing);
	}

	#region Windows Form Designer generated code

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent() {
	    this.gebaerdenUIElement1 = new Gebaerdenschule.UiComponents.GebaerdenUIElement();
	    this.button1 = new System.Windows.Forms.Button();
	    this.SuspendLayout();
	    // 
	    // gebaerdenUIElement1
	    // 
	    this.gebaerdenUIElement1.BackColor = System.Drawing.Color.Green;
	    this.gebaerdenUIElement1.Location = new System.Drawing.Point(12, 12);
	    this.gebaerdenUIElement1.Name = "gebaerdenUIElement1";
	    this.gebaerdenUIElement1.Size = new System.Drawing.Size(363, 231);
	    this.gebaerdenUIElement1.TabIndex = 0;
	    this.gebaerdenUIElement1.Click += new System.EventHandler(this.gebaerdenUIElement1_Click);
	    // 
	    // button1
	    // 
	    this.button1.Location = new System.Drawing.Point(63, 70);
	    this.button1.Name = "button1";
	    this.button1.Size = new System.Drawing.Size(14, 17);
	    this.button1.TabIndex = 2;
	    this.button1.Text = "cmdkeyboardControl";
	    this.button1.UseVisualStyleBackColor = true;
	    this.button1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.button1_PreviewKeyDown);
	    // 
	    // CorrectAnswerForm
	    // 
	    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	    this.BackColor = System.Drawing.Color.Green;
	    this.ClientSize = new System.Drawing.Size(397, 255);
	    this.ControlBox = false;
	    this.Controls.Add(this.button1);
	    this.Controls.Add(this.gebaerdenUIElement1);
	    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
	    this.MaximizeBox = false;
	    this.MinimizeBox = false;
	    this.Name = "CorrectAnswerForm";
	    this.ShowInTaskbar = false;
	    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
	    this.Text = "Richtig";
	    this.Click += new System.EventHandler(this.CorrectAnswerForm_Click);
	    this.ResumeLayout(false);

	}

	#endregion

	private UiComponents.GebaerdenUIElement gebaerdenUIElement1;
	private System.Windows.Forms.Button button1;
    }
}
