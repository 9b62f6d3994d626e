/*
 * Lays out one sign in three child controls: the pictures on the left and the title and symbol on
 * the right. setGebaerde fills all three from one Gebaerde, and setFont styles only the title.
 * resize recomputes the layout from the current size, once at construction and again on every
 * Resize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Gebaerdenschule.Data;

namespace Gebaerdenschule.UiComponents
{
    /// <summary>
    /// Shows a sign as the printed card lays it out: the photos on the left half, the title at the
    /// top right and the symbol below it. A click on any part raises this control's Click.
    /// </summary>
    public class GebaerdenUIElement : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private GebaerdenBild gebaerdenBild1;
        private CenteredText centeredText1;
        private PictureBox imgSymbol;

        public GebaerdenUIElement()
        {
            InitializeComponent();
            // The designer code sets the size before it attaches the Resize handler, so this call
            // is what first applies the proportional layout to the initial 646x382.
            resize();
        }

        public void setGebaerde(Gebaerde gebaerde)
        {
            gebaerdenBild1.seGebaerde(gebaerde);
            centeredText1.setText(gebaerde.getTitle());
            // The symbol box uses Zoom, so the image GebaerdenUtils returns is scaled to fit the
            // area resize gives it.
            imgSymbol.Image = GebaerdenUtils.getSymbolFromFile(gebaerde);
        }

        public void setFont(string name, int size)
        {
            centeredText1.setFont(name, size);
        }

        private void control_Click(object sender, EventArgs e)
        {
            // OnClick raises Click with this control as the sender, so listeners do not see which
            // child was hit.
            this.OnClick(e);
        }

        private void GebaerdenUIElement_Resize(object sender, EventArgs e)
        {
            resize();
        }

        /// <summary>
        /// As on the card: the title takes the top 30% and the symbol the bottom 60% of the right
        /// half, with a gap of 2% of the width between the halves.
        /// </summary>
        private void resize()
        {
            // For 646x382 the gap is 12. The left half is (646-12)/2 = 317 wide, and the title and
            // symbol start at 329 and are 317 wide. The title is 114 high, and the symbol starts
            // at 152 and is 230 high.
            int gap = Width / 50;
            gebaerdenBild1.Left = 0;
            gebaerdenBild1.Top = 0;
            gebaerdenBild1.Width = (Width - gap) / 2;
            gebaerdenBild1.Height = Height;

            centeredText1.Left = gebaerdenBild1.Width + gap;
            centeredText1.Top = 0;
            centeredText1.Width = Width - centeredText1.Left;
            centeredText1.Height = (int)(Height * 0.3);

            imgSymbol.Left = centeredText1.Left;
            imgSymbol.Top = (int)(Height * 0.4);
            imgSymbol.Width = centeredText1.Width;
            imgSymbol.Height = Height - imgSymbol.Top;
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
            this.gebaerdenBild1 = new Gebaerdenschule.GebaerdenBild();
            this.centeredText1 = new Gebaerdenschule.UiComponents.CenteredText();
            this.imgSymbol = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.imgSymbol)).BeginInit();
            this.SuspendLayout();
            // 
            // gebaerdenBild1
            // 
            this.gebaerdenBild1.BackColor = System.Drawing.SystemColors.Window;
            this.gebaerdenBild1.Location = new System.Drawing.Point(0, 0);
            this.gebaerdenBild1.Name = "gebaerdenBild1";
            this.gebaerdenBild1.Size = new System.Drawing.Size(316, 382);
            this.gebaerdenBild1.TabIndex = 0;
            this.gebaerdenBild1.Click += new System.EventHandler(this.control_Click);
            // 
            // centeredText1
            // 
            this.centeredText1.BackColor = System.Drawing.Color.White;
            this.centeredText1.Location = new System.Drawing.Point(330, 0);
            this.centeredText1.Name = "centeredText1";
            this.centeredText1.Size = new System.Drawing.Size(316, 114);
            this.centeredText1.TabIndex = 1;
            this.centeredText1.Click += new System.EventHandler(this.control_Click);
            // 
            // imgSymbol
            // 
            this.imgSymbol.Location = new System.Drawing.Point(330, 152);
            this.imgSymbol.Name = "imgSymbol";
            this.imgSymbol.Size = new System.Drawing.Size(316, 230);
            this.imgSymbol.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgSymbol.TabIndex = 2;
            this.imgSymbol.TabStop = false;
            this.imgSymbol.Click += new System.EventHandler(this.control_Click);
            // 
            // GebaerdenUIElement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.imgSymbol);
            this.Controls.Add(this.centeredText1);
            this.Controls.Add(this.gebaerdenBild1);
            this.Name = "GebaerdenUIElement";
            this.Size = new System.Drawing.Size(646, 382);
            this.Resize += new System.EventHandler(this.GebaerdenUIElement_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.imgSymbol)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
