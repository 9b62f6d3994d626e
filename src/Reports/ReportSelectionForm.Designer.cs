namespace Gebaerdenschule.Reports
{
    partial class ReportSelectionForm {
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
	protected override void Dispose(bool disposing) {
	    if (disposing && (components != null)) {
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
	    this.components = new System.ComponentModel.Container();
	    this.cmdAdd = new System.Windows.Forms.Button();
	    this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
	    this.gebaerdenSelectorSingle1 = new Gebaerdenschule.UiComponents.GebaerdenSelectorSingle();
	    this.SuspendLayout();
	    // 
	    // cmdAdd
	    // 
	    this.cmdAdd.Location = new System.Drawing.Point(26, 403);
	    this.cmdAdd.Name = "cmdAdd";
	    this.cmdAdd.Size = new System.Drawing.Size(220, 29);
	    this.cmdAdd.TabIndex = 2;
	    this.cmdAdd.Text = "Hinzufügen";
	    this.toolTip1.SetToolTip(this.cmdAdd, "Gebärde zur Druckliste hinzufügen");
	    this.cmdAdd.UseVisualStyleBackColor = true;
	    this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
	    // 
	    // gebaerdenSelectorSingle1
	    // 
	    this.gebaerdenSelectorSingle1.BackColor = System.Drawing.Color.Transparent;
	    this.gebaerdenSelectorSingle1.CategoryFilter = true;
	    this.gebaerdenSelectorSingle1.Location = new System.Drawing.Point(12, 12);
	    this.gebaerdenSelectorSingle1.Name = "gebaerdenSelectorSingle1";
	    this.gebaerdenSelectorSingle1.Size = new System.Drawing.Size(249, 372);
	    this.gebaerdenSelectorSingle1.TabIndex = 3;
	    this.gebaerdenSelectorSingle1.GebaerdeSelected += new System.EventHandler(this.gebaerdenSelectorSingle1_GebaerdeSelected);
	    // 
	    // ReportSelectionForm
	    // 
	    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	    this.BackColor = System.Drawing.Color.White;
	    this.ClientSize = new System.Drawing.Size(270, 439);
	    this.Controls.Add(this.gebaerdenSelectorSingle1);
	    this.Controls.Add(this.cmdAdd);
	    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
	    this.MaximizeBox = false;
	    this.MinimizeBox = false;
	    this.Name = "ReportSelectionForm";
	    this.ShowIcon = false;
	    this.ShowInTaskbar = false;
	    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
	    this.Text = "Gebärden-Auswahl";
	    this.TopMost = true;
	    this.ResumeLayout(false);

	}

	#endregion

	private System.Windows.Forms.Button cmdAdd;
	private System.Windows.Forms.ToolTip toolTip1;
	private UiComponents.GebaerdenSelectorSingle gebaerdenSelectorSingle1;
    }
}
