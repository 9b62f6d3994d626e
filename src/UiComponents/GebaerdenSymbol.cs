/*
 * Shows one sign's symbol inside a border box and lets callers cover, uncover, mark and select it.
 * Covering and uncovering swap which of two overlaid picture boxes is visible. A click may uncover
 * the symbol and play its sound before the control's own Click is raised. Resizing recomputes the
 * border and picture bounds from the control size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Gebaerdenschule.Data;

namespace Gebaerdenschule.UiComponents
{
    /// <summary>
    /// The symbol counterpart of GebaerdenBild: shows the sign's symbol in imgSymbol, and
    /// pictureCovered hides it while covered. The border is red while marked, yellow-green while
    /// selected and black otherwise.
    /// </summary>
    public class GebaerdenSymbol : UserControl
    {
        #region Components

        private System.ComponentModel.IContainer components = null;
        private PictureBox imgSymbol;
        private PictureBox pictureCovered;
        private BoarderBox boarderBox1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Children added first lie on top, so both picture boxes lie above the border box, which
        /// shows only around them.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureCovered = new System.Windows.Forms.PictureBox();
            this.imgSymbol = new System.Windows.Forms.PictureBox();
            this.boarderBox1 = new Gebaerdenschule.UiComponents.BoarderBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCovered)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSymbol)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureCovered
            // 
            this.pictureCovered.Image = global::Gebaerdenschule.Properties.Resources.verdecktgebaerde;
            this.pictureCovered.Location = new System.Drawing.Point(10, 10);
            this.pictureCovered.Name = "pictureCovered";
            this.pictureCovered.Size = new System.Drawing.Size(83, 75);
            this.pictureCovered.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureCovered.TabIndex = 2;
            this.pictureCovered.TabStop = false;
            this.pictureCovered.Visible = false;
            this.pictureCovered.Click += new System.EventHandler(this.control_Click);
            // 
            // imgSymbol
            // 
            this.imgSymbol.Location = new System.Drawing.Point(10, 10);
            this.imgSymbol.Name = "imgSymbol";
            this.imgSymbol.Size = new System.Drawing.Size(83, 75);
            this.imgSymbol.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgSymbol.TabIndex = 1;
            this.imgSymbol.TabStop = false;
            this.imgSymbol.Click += new System.EventHandler(this.control_Click);
            // 
            // boarderBox1
            // 
            this.boarderBox1.BackColor = System.Drawing.Color.Transparent;
            this.boarderBox1.Location = new System.Drawing.Point(0, 0);
            this.boarderBox1.Name = "boarderBox1";
            this.boarderBox1.Size = new System.Drawing.Size(103, 95);
            this.boarderBox1.TabIndex = 0;
            this.boarderBox1.Click += new System.EventHandler(this.control_Click);
            this.boarderBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.control_KeyDown);
            // 
            // GebaerdenSymbol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pictureCovered);
            this.Controls.Add(this.imgSymbol);
            this.Controls.Add(this.boarderBox1);
            this.Name = "GebaerdenSymbol";
            this.Size = new System.Drawing.Size(103, 95);
            this.Resize += new System.EventHandler(this.GebaerdenSymbol_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pictureCovered)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSymbol)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Components

        /// <summary>
        /// Border width in pixels; resize also uses it as the inset of both pictures.
        /// </summary>
        private int boarderWidth = 5;

        /// <summary>
        /// covered starts false, so a new symbol is uncovered and setGebaerde loads its image at
        /// once.
        /// </summary>
        private bool covered;
        private bool marked;
        private bool selected;
        private bool active = true;
        private bool playSound;
        private Gebaerde gebaerde;

        public GebaerdenSymbol()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// An inactive symbol ignores click uncovering and sound, but it still raises Click.
        /// </summary>
        public bool Active
        {
            get { return this.active; }
            set { this.active = value; }
        }

        /// <summary>
        /// With this on, a click on an active symbol plays the sign's sound.
        /// </summary>
        public bool PlaySound
        {
            get { return this.playSound; }
            set { this.playSound = value; }
        }

        /// <summary>
        /// When the symbol is covered, the image is loaded only on the next uncover.
        /// </summary>
        public void setGebaerde(Gebaerde gebaerde)
        {
            this.gebaerde = gebaerde;
            if (!covered)
            {
                this.uncover();
            }
        }

        public Gebaerde getGebaerde()
        {
            return this.gebaerde;
        }

        /// <summary>
        /// Writes the same field as the Active setter.
        /// </summary>
        public void setActive(bool active)
        {
            this.active = active;
        }

        /// <summary>
        /// Only changes the mouse cursor; clicks are handled the same either way.
        /// </summary>
        public void setHandCursor(bool handCursor)
        {
            if (handCursor)
            {
                this.Cursor = Cursors.Hand;
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Every child routes its clicks here, so a click anywhere raises this control's Click,
        /// the click that uncovers it included.
        /// </summary>
        private void control_Click(object sender, EventArgs e)
        {
            // Uncovering comes before the sound, so one click on a covered symbol shows it and
            // plays it.
            if (this.active)
            {
                if (this.covered)
                {
                    this.uncover();
                }
                if (this.playSound && this.gebaerde != null)
                {
                    SoundPlayer.playSoundFile(this.gebaerde);
                }
            }
            this.OnClick(e);
        }

        /// <summary>
        /// Only the border box forwards key presses.
        /// </summary>
        private void control_KeyDown(object sender, KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }

        private void GebaerdenSymbol_Resize(object sender, EventArgs e)
        {
            this.resize();
        }

        /// <summary>
        /// The symbol sits inside the border with a 5% margin, as the photos of GebaerdenBild do.
        /// </summary>
        private void resize()
        {
            this.boarderBox1.Width = this.Width;
            this.boarderBox1.Height = this.Height;
            this.boarderBox1.Top = 0;
            this.boarderBox1.Left = 0;
            this.boarderBox1.setBorderWidth(this.boarderWidth);

            // Worked for the designer size 103 by 95: the inner area is 93 by 85, so the picture
            // is ceil(83.7)=84 by ceil(76.5)=77. Its left edge is ceil(4.65)+5=10 and its top edge
            // is ceil(4.25)+5=10.
            this.imgSymbol.Width = (int)Math.Ceiling((this.Width - 2 * this.boarderWidth) * 0.9);
            this.imgSymbol.Height = (int)Math.Ceiling((this.Height - 2 * this.boarderWidth) * 0.9);
            this.imgSymbol.Top = (int)Math.Ceiling((this.Height - 2 * this.boarderWidth) * 0.05) + this.boarderWidth;
            this.imgSymbol.Left = (int)Math.Ceiling((this.Width - 2 * this.boarderWidth) * 0.05) + this.boarderWidth;

            // The cover picture takes the same bounds, so it hides the symbol exactly.
            this.pictureCovered.Bounds = this.imgSymbol.Bounds;
        }

        public void select()
        {
            // Yellow-green replaces red even while marked; unselect brings red back.
            this.selected = true;

            this.boarderBox1.setBorderColor(Color.YellowGreen);
        }

        public void unselect()
        {
            this.selected = false;

            if (this.marked)
            {
                this.mark();
            }
            else
            {
                this.unmark();
            }
        }

        public bool isSelected()
        {
            return this.selected;
        }

        public void cover()
        {
            // The loaded image stays in imgSymbol and is only hidden.
            this.covered = true;
            this.pictureCovered.Visible = true;
            this.imgSymbol.Visible = false;
        }

        /// <summary>
        /// The symbol is read from file again on every uncover.
        /// </summary>
        public void uncover()
        {
            this.covered = false;
            this.pictureCovered.Visible = false;
            this.imgSymbol.Visible = true;
            if (this.gebaerde != null)
            {
                // With no sign set, whatever image was shown before stays.
                this.imgSymbol.Image = GebaerdenUtils.getSymbolFromFile(this.gebaerde);
            }
        }

        public void mark()
        {
            // Red replaces the selection colour until unmark, which falls back to yellow-green if
            // the symbol is still selected.
            this.marked = true;

            this.boarderBox1.setBorderColor(Color.Red);
        }

        public void unmark()
        {
            this.marked = false;

            if (this.selected)
            {
                this.select();
            }
            else
            {
                this.boarderBox1.setBorderColor(Color.Black);
            }
        }
    }
}
