using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Gebaerdenschule.Data;
using Gebaerdenschule.UiComponents;

namespace Gebaerdenschule.ImageEditor
{
    /// <summary>
    /// Form fuer das einfuegen von Pfeilen auf Bilder
    /// </summary>
    public partial class ImageEditorForm : Form
    {
        /** Position an der die Maustaste gedrueckt wurde */
        private Point mouseDownLocation;

        /** Das originale Bild */
        private Image originalImage;

        /** Der aktuelle, bearbeitete Pfeil */
        private Image arrow;
        private Image originalArrow;

        /** Ist die Maus im Bild? */
        private bool mouseInsideImage = false;

        /** Winkel um den der Pfeil gekippt ist */
        private float arrowAngle = 0;

        /** Hoehe des Pfeils */
        private int arrowHeight;

        /** Breite des Pfeils */
        private int arrowWidth;

        /** soll der Pfeil gespiegelt sein? */
        private bool spiegeln = false;
        /// <summary>
        /// Path in the temp folder that each stamp click writes to.
        /// </summary>
        public string FileName
        {
            get { return fileName; }
        }

        /** Pfad und Name des Bildes */
        private string fileName;

        /** Constructor
         * Laedt ein Bild zu einer Gebaerde und bearbeitet dieses
         * @param geb: die Gebaerde, deren Bild bearbeitet wird
         * @param secondPhoto: hole ich Bild1 oder Bild2 aus der Gebaerde 
         */
        public ImageEditorForm(Gebaerde geb, bool secondPhoto)
        {
            InitializeComponent();
			
			try {
				if (secondPhoto) {
					originalImage = GebaerdenUtils.getPhoto2FromFile(geb);
					this.fileName = Config.Instance.getTempFolder() + geb.getPhoto2ImageName();
				} else {
					this.originalImage = GebaerdenUtils.getPhoto1FromFile(geb);
					this.fileName = Config.Instance.getTempFolder() + geb.getPhoto1ImageName();
				}
			} catch {

			}
            
            // Load errors above are swallowed, so a null image is the only failure signal. In that
            // case the form hides and shows no photo.
            if (this.originalImage == null) {
                MessageBox.Show("Das Bild konnte nicht geladen werden.");
                Visible = false;
                return;
            }

            // The box shows a clone, so it can be disposed on redraw without touching
            // originalImage.
            this.pictureBox1.Image = (Image)this.originalImage.Clone();
        }

        /** dreht ein Image um einen bestimmten Winkel */
        private static Bitmap RotateImageByAngle(System.Drawing.Image oldBitmap, float angle)
        {
            // The canvas is the bounding box of the turned image, so 90 degrees swaps width and
            // height.
            double rad = angle * Math.PI / 180;
            Bitmap b = new Bitmap(Convert.ToInt32(Math.Abs(oldBitmap.Width * Math.Cos(rad)) + Math.Abs(oldBitmap.Height * Math.Sin(rad))), Convert.ToInt32(Math.Abs(oldBitmap.Width * Math.Sin(rad)) + Math.Abs(oldBitmap.Height * Math.Cos(rad))));
            Graphics g = Graphics.FromImage(b);
            // Matching the resolution makes DrawImage at a point draw pixels 1:1. Under Mono a new
            // Bitmap has resolution 0, which SetResolution refuses; DrawImage then draws 1:1 anyway.
            if (oldBitmap.HorizontalResolution > 0 && oldBitmap.VerticalResolution > 0) b.SetResolution(oldBitmap.HorizontalResolution, oldBitmap.VerticalResolution);
            // Move the origin to the centre of the canvas, rotate, then move back by half the
            // source, so the image turns about its middle.
            g.TranslateTransform((float)b.Width / 2, (float)b.Height / 2);
            g.RotateTransform(angle);
            g.TranslateTransform(-(float)oldBitmap.Width / 2, -(float)oldBitmap.Height / 2);
            g.DrawImage(oldBitmap, new Point(0, 0));
            g.Dispose();
            return b;
        }

        /** Erstellen der Pfeile aus allen Bildern im pfeile-Ordner */
        private void ImageEditorForm_Load(object sender, EventArgs e)
        {
            // Removes the sample entries the designer adds.
            this.imageListArrows.Images.Clear();
            this.listViewArrows.Items.Clear();
            DirectoryInfo dirInfo = new DirectoryInfo(Config.Instance.getDataPath() + "pfeile/");
            LoadingForm form = Config.Instance.showLoading("Die Pfeile werden geladen...");
            FileInfo[] erg = dirInfo.GetFiles();
            int x = 0;
            foreach (FileInfo fInfo in erg)
            {
                try
                {
                    string imgPath = fInfo.FullName;
                    Image img = Image.FromFile(imgPath);
                    this.imageListArrows.Images.Add(img);
                    // x counts only images that loaded, so each item's image index matches its
                    // position in imageListArrows.
                    this.listViewArrows.Items.Add(fInfo.Name, x);
                    // The file name is kept so a click can reload the full-size arrow from disk.
                    this.listViewArrows.Items[x].Tag = fInfo.Name;
                    x++;
                    form.setCurrentState("Lade Pfeil " + fInfo.Name);
                }
                catch { }
            }
            Config.Instance.hideLoading();
        }

        /** Wenn das Bild geclickt wurde, dann den Pfeil darauf zeichnen */
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            try
            {
                Image resultImage = this.recreateImage();
                // The stamped result becomes the new base, so later stamps add to earlier ones.
                // Every click overwrites the file at fileName. The result stays shown in the box,
                // so the previous base is what is released.
                Image previousImage = this.originalImage;
                this.originalImage = (Image)resultImage.Clone();
                resultImage.Save(this.fileName);
                previousImage.Dispose();
            }
            catch { }
        }

        /** Wenn ein Pfeil aus der ListView geclickt wird, der Pfeil laden */
        private void listViewArrows_Click(object sender, EventArgs e)
        {
            if (this.listViewArrows.SelectedItems.Count > 0)
            {
                if (this.originalArrow != null) this.originalArrow.Dispose();
                this.arrow = Image.FromFile(Config.Instance.getDataPath() + "pfeile/" + this.listViewArrows.SelectedItems[0].Tag.ToString());
                // Both fields hold the same object at this point. showArrowPreview replaces arrow
                // with a clone, so originalArrow keeps the unchanged file image.
                this.originalArrow = arrow;
                this.arrowAngle = 0;
                this.arrowHeight = arrow.Height;
                this.arrowWidth = arrow.Width;

                // trackbars fuer Pfeildrehung und -groesse zuruecksetzen
                this.trackBar1.Value = 0;
                this.trackBarGroesse.Value = 0;

                this.spiegeln = false;

                this.showArrowPreview();
            }
        }

        /** Wen mit der Maus über das Pbild gefahren wird, die Cursorposition merken und die Pfeilpreview nachzeichnen */
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            this.mouseDownLocation = new Point(e.X, e.Y);
            this.recreateImage();
        }

        /** Hilfsmethode um das Bild mit dem Pfeil neu zu zeichnen, die aktuelle Mausposition ist mit eingebaut */
        private Image recreateImage()
        {
            // Returns null until both a photo and an arrow exist.
            if (this.originalImage == null || this.arrow == null) return null;

            // berechne Position die der Relativen Position auf dem Bild entspricht
            double wP = (1.0 * this.mouseDownLocation.X) / Math.Max(1, this.pictureBox1.Width);
            double hP = (1.0 * this.mouseDownLocation.Y) / Math.Max(1, this.pictureBox1.Height);

            Image outImage = (Image)this.originalImage.Clone();
            Graphics gr = Graphics.FromImage(outImage);

            // berechne die Position im Orginalbild und zeichne dort den Pfeil
            int x = Convert.ToInt32(outImage.Width * wP) - this.arrow.Width / 2;
            int y = Convert.ToInt32(outImage.Height * hP) - this.arrow.Height / 2;
            gr.DrawImage(this.arrow, x, y, this.arrow.Width, this.arrow.Height);
            gr.Save();
            gr.Dispose();

            // alte Daten entsorgen und neues Bild anzeigen
            this.pictureBox1.Image.Dispose();
            GC.Collect();
            this.pictureBox1.Image = outImage;
            return outImage;
        }

        /** Die Groesse aller Elemente im Resize-Event neusetzen */
        private void ImageEditorForm_Resize(object sender, EventArgs e)
        {
            this.pictureBox1.Width = (this.Width - this.pictureBox1.Left) / 2;
            this.pictureBox1.Height = (this.Height) - (this.pictureBox1.Top * 3);

            this.pictureBox2.Left = this.pictureBox1.Left + this.pictureBox1.Width + 50;
            this.pictureBox2.Width = this.Width - this.pictureBox2.Left;
            this.pictureBox2.Top = this.pictureBox1.Top;
            this.pictureBox2.Height = this.pictureBox1.Height;

            this.showArrowPreview();

            // aktuell nur die Pfeile sind resizebar
            this.listViewArrows.Height = this.pictureBox1.Height - this.cmdAbbrechen.Height - this.cmdSave.Height - 20;
            this.cmdSave.Top = this.listViewArrows.Top + this.listViewArrows.Height + 10;
            this.cmdAbbrechen.Top = this.cmdSave.Top + this.cmdSave.Height + 10;
        }

        /** Pfeil nach rechts drehen */
        private void cmdRotateRight_Click(object sender, EventArgs e)
        {
            if (this.arrowAngle + 90 <= 360)
            {
                this.arrowAngle = this.arrowAngle + 90;
            }
            else
            {
                // Wraps past 360 back into range. For example, 300 + 90 = 390 becomes 30. 360
                // itself is kept because trackBar1's maximum is 360.
                this.arrowAngle = 90 + this.arrowAngle - 360;
            }
			this.trackBar1.Value = Convert.ToInt32(this.arrowAngle);
			this.showArrowPreview();
        }

        /** Pfeil nach links drehen */
        private void cmdRotateLeft_Click(object sender, EventArgs e)
        {
			if (this.arrowAngle >= 90) {
				this.arrowAngle = this.arrowAngle - 90;
			} else {
				// Wraps below 0. For example, 30 becomes 300, which keeps the value valid for
				// trackBar1.
				this.arrowAngle = 270 + this.arrowAngle;
			}
			this.trackBar1.Value = Convert.ToInt32(this.arrowAngle);
			this.showArrowPreview();
        }

        /** Pfeilpreview neu zeichnen */
        private void showArrowPreview()
        {
            Image resultImage = null;
            if (this.originalArrow == null || this.originalImage == null) return;

            // scale is the factor by which Zoom mode fits the photo into pictureBox1, so the
            // preview shows the arrow at the size it will have on screen. For example, a 418x501
            // box and an 836x1000 photo give min(0.5, 0.501) = 0.5, so a 100 px arrow previews at
            // 50 px.
            double scale = Math.Min(1.0 * this.pictureBox1.Width / Math.Max(1, this.originalImage.Width), 1.0 * this.pictureBox1.Height / Math.Max(1, this.originalImage.Height));

            // Always rebuild from originalArrow so that mirroring, resizing and rotating are
            // applied once and do not pile up. The clone is needed because RotateFlip changes the
            // image in place.
            this.arrow = (Image)this.originalArrow.Clone();
            if (this.spiegeln) arrow.RotateFlip(RotateFlipType.RotateNoneFlipX);
            arrow = new Bitmap(this.arrow, Math.Max(1, this.arrowWidth), Math.Max(1, this.arrowHeight));

            if (this.arrowAngle != 0 && this.arrowAngle != 360) this.arrow = RotateImageByAngle(this.arrow, this.arrowAngle);

            resultImage = new Bitmap(this.arrow, Math.Max(1, Convert.ToInt32(this.arrow.Width * scale)), Math.Max(1, Convert.ToInt32(this.arrow.Height * scale)));
            if (this.pictureBox2.Image != null) this.pictureBox2.Image.Dispose();
            this.pictureBox2.Image = resultImage;
            GC.Collect();

            // Changing the arrow also refreshes the overlay under the mouse.
            if (this.mouseInsideImage) this.recreateImage(); // wenn die Maus im Bild ist neu aufmahlen
        }
        
        /** Pfeil verkleinern */
        private void cmdArrowSmaler_Click(object sender, EventArgs e)
        {
			if (this.originalArrow == null) return;
			int tmp = Math.Min(arrowHeight, arrowWidth);
            // Height is updated first using the old width, then width using the new height. For
            // example, 200x100 gives tmp = 100, height 100 - 1000/200 = 95, and width 200 -
            // 1000/95 = 190 (integer division). Neither goes below 1 px.
            this.arrowHeight = Math.Max(1, this.arrowHeight - 10 * tmp / Math.Max(1, arrowWidth));
            this.arrowWidth = Math.Max(1, this.arrowWidth - 10 * tmp / Math.Max(1, arrowHeight));
		 	this.showArrowPreview();
			// The slider shows the height change against the original as a percentage. It is
			// clamped to -100..100 because TrackBar.Value throws outside Minimum/Maximum.
			this.trackBarGroesse.Value = Math.Max(-100, Math.Min(100, Convert.ToInt32((1.0 * arrowHeight / Math.Max(1, this.originalArrow.Height) - 1.0) * 100)));
        }
        
        /** Pfeil vergroessern */
        private void cmdArrowLarger_Click(object sender, EventArgs e)
        {
			if (this.originalArrow == null) return;
			int tmp = Math.Min(arrowHeight, arrowWidth);
			this.arrowHeight = this.arrowHeight + 10 * tmp / Math.Max(1, this.arrowWidth);
            this.arrowWidth = this.arrowWidth + 10 * tmp / Math.Max(1, this.arrowHeight);
			this.showArrowPreview();
			this.trackBarGroesse.Value = Math.Max(-100, Math.Min(100, Convert.ToInt32((1.0 * arrowHeight / Math.Max(1, this.originalArrow.Height) - 1.0) * 100)));
        }
        
        /** Pfeil spiegeln */
        private void cmdSpiegeln_Click(object sender, EventArgs e)
        {
            this.spiegeln = !this.spiegeln;
            this.showArrowPreview();
        }

        /** Pfeil speichern */
        private void cmdSave_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Visible = false;
        }

        /** Maus im Bild, dann einen Pfeil zeichnen */
        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            Cursor.Hide();
            this.mouseInsideImage = true;
        }

        /** Mause nicht mehr im Bild, dann muss der Cursor wieder angezeigt werden und es wird kein Pfeil mehr gezeichnet */
        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            Cursor.Show();
            this.mouseInsideImage = false;
            if (this.pictureBox1.Image != null)
            {
                this.pictureBox1.Image.Dispose();
                // Restores the photo without the hovering arrow.
                this.pictureBox1.Image = (Image)this.originalImage.Clone();
            }
        }

        /** Form schliessen */
        private void cmdAbbrechen_Click(object sender, EventArgs e)
        {
            this.Visible = false;
        }

        /** Wenn die Trackbar bewegt wird, dann pfeil neu drehen */
        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            this.arrowAngle = this.trackBar1.Value;
            this.showArrowPreview();
        }

		/** Wenn die Trackbar bewegt wird, dann pfeil neu vergrössern */
        private void trackBarGroesse_Scroll(object sender, EventArgs e) {
			if (this.originalArrow == null) return;
			// A slider value of -100..100 maps to a factor of 0..2. For example, 50 on an 80 px
			// arrow gives 120. At -100 the size is 0, which showArrowPreview raises to 1 px.
			this.arrowHeight = Convert.ToInt32(this.originalArrow.Height * (1.0 * this.trackBarGroesse.Value / 100 + 1));
            this.arrowWidth = Convert.ToInt32(this.originalArrow.Width * (1.0 * this.trackBarGroesse.Value / 100 + 1));
			this.showArrowPreview();
        }
    }
}
