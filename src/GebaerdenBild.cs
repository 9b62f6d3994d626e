/*
 * Displays one Gebaerde as a bordered tile. It shows a single photo filling the inner area, or two
 * photos stacked, or a cover image that hides them until the tile is clicked. The border colour
 * follows the marked and selected flags, and mark, unmark, select and unselect each read the other
 * flag to decide the colour. Clicks on any child are raised as this control's own Click, after
 * uncovering if active. resize lays out every child from boarderWidth and the current size, and
 * runs on each Resize and on setBoarderWidth.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Gebaerdenschule.Data;

namespace Gebaerdenschule
{
    public class GebaerdenBild : System.Windows.Forms.UserControl
    {
        #region Components

        private System.ComponentModel.IContainer components;
        private PictureBox img3;
        private PictureBox img2;
        private PictureBox img1;
        private Gebaerdenschule.UiComponents.BoarderBox boarderBox1;
        private PictureBox pictureCovered;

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
            this.pictureCovered = new System.Windows.Forms.PictureBox();
            this.img3 = new System.Windows.Forms.PictureBox();
            this.img2 = new System.Windows.Forms.PictureBox();
            this.img1 = new System.Windows.Forms.PictureBox();
            this.boarderBox1 = new Gebaerdenschule.UiComponents.BoarderBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCovered)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureCovered
            // 
            this.pictureCovered.Image = global::Gebaerdenschule.Properties.Resources.verdecktgebaerde;
            this.pictureCovered.Location = new System.Drawing.Point(39, 16);
            this.pictureCovered.Name = "pictureCovered";
            this.pictureCovered.Size = new System.Drawing.Size(237, 358);
            this.pictureCovered.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureCovered.TabIndex = 8;
            this.pictureCovered.TabStop = false;
            this.pictureCovered.Visible = false;
            this.pictureCovered.Click += new System.EventHandler(this.control_Click);
            this.pictureCovered.MouseLeave += new System.EventHandler(this.onMouseLeave);
            this.pictureCovered.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onMouseOver);
            // 
            // img3
            // 
            this.img3.Location = new System.Drawing.Point(99, 206);
            this.img3.Name = "img3";
            this.img3.Size = new System.Drawing.Size(110, 155);
            this.img3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.img3.TabIndex = 6;
            this.img3.TabStop = false;
            this.img3.Click += new System.EventHandler(this.control_Click);
            this.img3.MouseLeave += new System.EventHandler(this.onMouseLeave);
            this.img3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onMouseOver);
            // 
            // img2
            // 
            this.img2.Location = new System.Drawing.Point(99, 17);
            this.img2.Name = "img2";
            this.img2.Size = new System.Drawing.Size(110, 155);
            this.img2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.img2.TabIndex = 5;
            this.img2.TabStop = false;
            this.img2.Click += new System.EventHandler(this.control_Click);
            this.img2.MouseLeave += new System.EventHandler(this.onMouseLeave);
            this.img2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onMouseOver);
            // 
            // img1
            // 
            this.img1.Location = new System.Drawing.Point(24, 11);
            this.img1.Name = "img1";
            this.img1.Size = new System.Drawing.Size(237, 358);
            this.img1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.img1.TabIndex = 4;
            this.img1.TabStop = false;
            this.img1.Click += new System.EventHandler(this.control_Click);
            this.img1.MouseLeave += new System.EventHandler(this.onMouseLeave);
            this.img1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onMouseOver);
            // 
            // boarderBox1
            // 
            this.boarderBox1.BackColor = System.Drawing.Color.Transparent;
            this.boarderBox1.Location = new System.Drawing.Point(6, 11);
            this.boarderBox1.Name = "boarderBox1";
            this.boarderBox1.Size = new System.Drawing.Size(270, 363);
            this.boarderBox1.TabIndex = 7;
            this.boarderBox1.Click += new System.EventHandler(this.control_Click);
            this.boarderBox1.MouseLeave += new System.EventHandler(this.onMouseLeave);
            this.boarderBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onMouseOver);
            // 
            // GebaerdenBild
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.pictureCovered);
            this.Controls.Add(this.img3);
            this.Controls.Add(this.img2);
            this.Controls.Add(this.img1);
            this.Controls.Add(this.boarderBox1);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "GebaerdenBild";
            this.Size = new System.Drawing.Size(281, 394);
            this.MouseLeave += new System.EventHandler(this.onMouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onMouseOver);
            this.Resize += new System.EventHandler(this.GebaerdenBild_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pictureCovered)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Components

        /// <summary>
        /// Inset in pixels that resize subtracts on every side before placing the pictures, and
        /// that it passes to the border box.
        /// </summary>
        private int boarderWidth = 5;

        /// <summary>
        /// True between cover and uncover; while set, seGebaerde stores the Gebaerde without
        /// loading its photos.
        /// </summary>
        private bool covered;
        /// <summary>
        /// When true, mouse movement over the tile or any child marks it, and leaving it unmarks
        /// it.
        /// </summary>
        private bool markOnMouseOver;
        private bool markSelected;
        private bool marked;
        private bool selected;
        private Gebaerde gebaerde;
        /// <summary>
        /// When false, clicks do not uncover and mouse movement does not mark, but onMouseLeave
        /// still unmarks.
        /// </summary>
        private bool active = true;

        public GebaerdenBild()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Photos load immediately only when the tile is not covered; otherwise they load on the
        /// next uncover.
        /// </summary>
        public void seGebaerde(Gebaerde gebaerde)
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

        public void setMarkOnMouseover(bool mark)
        {
            this.markOnMouseOver = mark;
        }

        public void setActive(bool active)
        {
            this.active = active;
        }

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

        private void GebaerdenBild_Resize(object sender, EventArgs e)
        {
            this.resize();
        }

        /// <summary>
        /// OnClick is raised even when inactive, so subscribers receive clicks on every child
        /// control.
        /// </summary>
        private void control_Click(object sender, EventArgs e)
        {
            if (this.active)
            {
                if (this.covered)
                {
                    this.uncover();
                }
            }
            this.OnClick(e);
        }

        public void setBoarderWidth(int width)
        {
            this.boarderWidth = width;
            this.resize();
        }

        /// <summary>
        /// Example at the default 281x394 with border 5: the inner area is 271x384. The full photo
        /// is ceil(243.9)=244 wide and ceil(345.6)=346 high, with Left ceil(13.55)+5=19 and Top
        /// ceil(19.2)+5=25. The half photos are ceil(163.2)=164 high, and the lower one starts at
        /// ceil(201.6)+5=207.
        /// </summary>
        private void resize()
        {
            this.boarderBox1.Width = this.Width;
            this.boarderBox1.Height = this.Height;
            this.boarderBox1.Top = 0;
            this.boarderBox1.Left = 0;
            this.boarderBox1.setBorderWidth(this.boarderWidth);

            this.pictureCovered.Width = (int)Math.Ceiling(((this.Width - 2 * this.boarderWidth) * 0.9));
            this.pictureCovered.Height = (int)Math.Ceiling((this.Height - 2 * this.boarderWidth) * 0.9);
            this.pictureCovered.Top = (int)Math.Ceiling((this.Height - 2 * this.boarderWidth) * 0.05) + this.boarderWidth;
            this.pictureCovered.Left = (int)Math.Ceiling((this.Width - 2 * this.boarderWidth) * 0.05) + this.boarderWidth;


            this.img1.Width = (int)Math.Ceiling(((this.Width - 2 * this.boarderWidth) * 0.9));
            this.img1.Height = (int)Math.Ceiling((this.Height - 2 * this.boarderWidth) * 0.9);
            this.img1.Top = (int)Math.Ceiling((this.Height - 2 * this.boarderWidth) * 0.05) + this.boarderWidth;
            this.img1.Left = (int)Math.Ceiling((this.Width - 2 * this.boarderWidth) * 0.05) + this.boarderWidth;

            this.img2.Width = (int)Math.Ceiling(((this.Width - 2 * this.boarderWidth) * 0.9));
            this.img2.Height = (int)Math.Ceiling((this.Height - 2 * this.boarderWidth) * 0.425);
            this.img2.Top = (int)Math.Ceiling((this.Height - 2 * this.boarderWidth) * 0.05) + this.boarderWidth;
            this.img2.Left = (int)Math.Ceiling((this.Width - 2 * this.boarderWidth) * 0.05) + this.boarderWidth;

            this.img3.Width = (int)Math.Ceiling(((this.Width - 2 * this.boarderWidth) * 0.9));
            this.img3.Height = (int)Math.Ceiling((this.Height - 2 * this.boarderWidth) * 0.425);
            this.img3.Top = (int)Math.Ceiling((this.Height - 2 * this.boarderWidth) * 0.525) + this.boarderWidth;
            this.img3.Left = (int)Math.Ceiling((this.Width - 2 * this.boarderWidth) * 0.05) + this.boarderWidth;
        }

        /// <summary>
        /// Paints yellow-green even when the tile is marked, so the red is lost until mark is
        /// called again.
        /// </summary>
        public void select()
        {
            this.selected = true;

            this.boarderBox1.setBorderColor(Color.YellowGreen);
        }

        /// <summary>
        /// unmark with selected already false paints black, so this ends in red if marked and black
        /// otherwise.
        /// </summary>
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

        /// <summary>
        /// The photos stay loaded and are only hidden, so uncover can show the tile again.
        /// </summary>
        public void cover()
        {
            this.covered = true;
            pictureCovered.Visible = true;

            this.img1.Visible = false;
            this.img2.Visible = false;
            this.img3.Visible = false;
        }

        public void uncover()
        {
            this.covered = false;
            this.pictureCovered.Visible = false;

            Image photo1 = null;
            Image photo2 = null;
            // Without a Gebaerde the cover is hidden but the photo boxes keep their state, so a
            // tile covered earlier shows blank.
            if (gebaerde == null)
            {
                return;
            }
            photo1 = GebaerdenUtils.getPhoto1FromFile(gebaerde);
            photo2 = GebaerdenUtils.getPhoto2FromFile(gebaerde);
            // The photos shown so far are replaced below; each uncover reads its own from file.
            foreach (PictureBox img in new PictureBox[] { img1, img2, img3 })
            {
                if (img.Image != null) img.Image.Dispose();
            }
            // No second photo gives one large photo. Otherwise the first photo goes on top and the
            // second below. If the first photo is also null, img1 is visible but empty.
            if (photo2 == null)
            {
                this.img3.Image = null;
                this.img2.Image = null;
                this.img1.Image = photo1;

                this.img1.Visible = true;
                this.img2.Visible = false;
                this.img3.Visible = false;
            }
            else
            {
                this.img3.Image = photo2;
                this.img2.Image = photo1;
                this.img1.Image = null;

                this.img1.Visible = false;
                this.img2.Visible = true;
                this.img3.Visible = true;
            }
        }

        private void onMouseOver(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.active)
            {
                if (this.markOnMouseOver)
                {
                    this.mark();
                }
            }
        }

        public void mark()
        {
            this.marked = true;

            this.boarderBox1.setBorderColor(Color.Red);
        }

        /// <summary>
        /// Falls back to yellow-green when selected, otherwise to black.
        /// </summary>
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

        private void onMouseLeave(object sender, EventArgs e)
        {
            if (this.markOnMouseOver)
            {
                this.unmark();
            }
        }

        private void setMarkSelected(bool markSelected)
        {
            this.markSelected = markSelected;
        }
    }
}
