namespace Gebaerdenschule.Games.Allocate
{
    partial class GameAllocate {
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

	#region Component Designer generated code

	/// <summary> 
	/// Required method for Designer support - do not modify 
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent() {
	    this.gebaerdenBild6 = new Gebaerdenschule.GebaerdenBild();
	    this.gebaerdenBild5 = new Gebaerdenschule.GebaerdenBild();
	    this.gebaerdenBild4 = new Gebaerdenschule.GebaerdenBild();
	    this.gebaerdenSymbol1 = new Gebaerdenschule.UiComponents.GebaerdenSymbol();
	    this.gebaerdenBild3 = new Gebaerdenschule.GebaerdenBild();
	    this.gebaerdenBild2 = new Gebaerdenschule.GebaerdenBild();
	    this.gebaerdenBild1 = new Gebaerdenschule.GebaerdenBild();
	    this.txtKeyboardControl = new System.Windows.Forms.TextBox();
	    this.SuspendLayout();
	    // 
	    // gebaerdenBild6
	    // 
	    this.gebaerdenBild6.BackColor = System.Drawing.SystemColors.Window;
	    this.gebaerdenBild6.Cursor = System.Windows.Forms.Cursors.Default;
	    this.gebaerdenBild6.Location = new System.Drawing.Point(419, 183);
	    this.gebaerdenBild6.Name = "gebaerdenBild6";
	    this.gebaerdenBild6.Size = new System.Drawing.Size(129, 156);
	    this.gebaerdenBild6.TabIndex = 9;
	    this.gebaerdenBild6.Click += new System.EventHandler(this.gebaerdenBild6_Click);
	    this.gebaerdenBild6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GameAllocate_KeyDown);
	    // 
	    // gebaerdenBild5
	    // 
	    this.gebaerdenBild5.BackColor = System.Drawing.SystemColors.Window;
	    this.gebaerdenBild5.Cursor = System.Windows.Forms.Cursors.Default;
	    this.gebaerdenBild5.Location = new System.Drawing.Point(227, 183);
	    this.gebaerdenBild5.Name = "gebaerdenBild5";
	    this.gebaerdenBild5.Size = new System.Drawing.Size(129, 156);
	    this.gebaerdenBild5.TabIndex = 8;
	    this.gebaerdenBild5.Click += new System.EventHandler(this.gebaerdenBild5_Click);
	    this.gebaerdenBild5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GameAllocate_KeyDown);
	    // 
	    // gebaerdenBild4
	    // 
	    this.gebaerdenBild4.BackColor = System.Drawing.SystemColors.Window;
	    this.gebaerdenBild4.Cursor = System.Windows.Forms.Cursors.Default;
	    this.gebaerdenBild4.Location = new System.Drawing.Point(24, 183);
	    this.gebaerdenBild4.Name = "gebaerdenBild4";
	    this.gebaerdenBild4.Size = new System.Drawing.Size(129, 156);
	    this.gebaerdenBild4.TabIndex = 7;
	    this.gebaerdenBild4.Click += new System.EventHandler(this.gebaerdenBild4_Click);
	    this.gebaerdenBild4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GameAllocate_KeyDown);
	    // 
	    // gebaerdenSymbol1
	    // 
	    this.gebaerdenSymbol1.Active = true;
	    this.gebaerdenSymbol1.BackColor = System.Drawing.Color.White;
	    this.gebaerdenSymbol1.Location = new System.Drawing.Point(238, 305);
	    this.gebaerdenSymbol1.Name = "gebaerdenSymbol1";
	    this.gebaerdenSymbol1.PlaySound = false;
	    this.gebaerdenSymbol1.Size = new System.Drawing.Size(103, 95);
	    this.gebaerdenSymbol1.TabIndex = 5;
	    this.gebaerdenSymbol1.Click += new System.EventHandler(this.component_click);
	    this.gebaerdenSymbol1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GameAllocate_KeyDown);
	    // 
	    // gebaerdenBild3
	    // 
	    this.gebaerdenBild3.BackColor = System.Drawing.SystemColors.Window;
	    this.gebaerdenBild3.Cursor = System.Windows.Forms.Cursors.Default;
	    this.gebaerdenBild3.Location = new System.Drawing.Point(419, 21);
	    this.gebaerdenBild3.Name = "gebaerdenBild3";
	    this.gebaerdenBild3.Size = new System.Drawing.Size(129, 156);
	    this.gebaerdenBild3.TabIndex = 2;
	    this.gebaerdenBild3.Click += new System.EventHandler(this.gebaerdenBild3_Click);
	    this.gebaerdenBild3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GameAllocate_KeyDown);
	    // 
	    // gebaerdenBild2
	    // 
	    this.gebaerdenBild2.BackColor = System.Drawing.SystemColors.Window;
	    this.gebaerdenBild2.Cursor = System.Windows.Forms.Cursors.Default;
	    this.gebaerdenBild2.Location = new System.Drawing.Point(227, 21);
	    this.gebaerdenBild2.Name = "gebaerdenBild2";
	    this.gebaerdenBild2.Size = new System.Drawing.Size(129, 156);
	    this.gebaerdenBild2.TabIndex = 1;
	    this.gebaerdenBild2.Click += new System.EventHandler(this.gebaerdenBild2_Click);
	    this.gebaerdenBild2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GameAllocate_KeyDown);
	    // 
	    // gebaerdenBild1
	    // 
	    this.gebaerdenBild1.BackColor = System.Drawing.SystemColors.Window;
	    this.gebaerdenBild1.Cursor = System.Windows.Forms.Cursors.Default;
	    this.gebaerdenBild1.Location = new System.Drawing.Point(24, 21);
	    this.gebaerdenBild1.Name = "gebaerdenBild1";
	    this.gebaerdenBild1.Size = new System.Drawing.Size(129, 156);
	    this.gebaerdenBild1.TabIndex = 0;
	    this.gebaerdenBild1.Click += new System.EventHandler(this.gebaerdenBild1_Click);
	    this.gebaerdenBild1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GameAllocate_KeyDown);
	    // 
	    // txtKeyboardControl
	    // 
	    this.txtKeyboardControl.Location = new System.Drawing.Point(199, 298);
	    this.txtKeyboardControl.Name = "txtKeyboardControl";
	    this.txtKeyboardControl.Size = new System.Drawing.Size(100, 20);
	    this.txtKeyboardControl.TabIndex = 10;
	    this.txtKeyboardControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GameAllocate_KeyDown);
	    // 
	    // GameAllocate
	    // 
	    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	    this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(204)))), ((int)(((byte)(129)))));
	    this.Controls.Add(this.txtKeyboardControl);
	    this.Controls.Add(this.gebaerdenBild6);
	    this.Controls.Add(this.gebaerdenBild5);
	    this.Controls.Add(this.gebaerdenBild4);
	    this.Controls.Add(this.gebaerdenSymbol1);
	    this.Controls.Add(this.gebaerdenBild3);
	    this.Controls.Add(this.gebaerdenBild2);
	    this.Controls.Add(this.gebaerdenBild1);
	    this.Name = "GameAllocate";
	    this.Size = new System.Drawing.Size(586, 369);
	    this.Load += new System.EventHandler(this.GameAllocate_Load);
	    this.Click += new System.EventHandler(this.component_click);
	    this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GameAllocate_KeyDown);
	    this.Resize += new System.EventHandler(this.GameAllocate_Resize);
	    this.ResumeLayout(false);
	    this.PerformLayout();

	}

	#endregion

	private GebaerdenBild gebaerdenBild1;
	private GebaerdenBild gebaerdenBild2;
	private GebaerdenBild gebaerdenBild3;
	private Gebaerdenschule.UiComponents.GebaerdenSymbol gebaerdenSymbol1;
	private GebaerdenBild gebaerdenBild4;
	private GebaerdenBild gebaerdenBild5;
	private GebaerdenBild gebaerdenBild6;
	private System.Windows.Forms.TextBox txtKeyboardControl;

    }
}
