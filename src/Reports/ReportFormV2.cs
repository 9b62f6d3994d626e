/*
 * Builds a printable sheet of sign entries with a live print preview. The user collects entries
 * through a separate selection window, reorders or removes them in a list, and chooses 1, 2, 4 or
 * 8 entries per page, a font and a border width. generatePrintDocument creates a fresh
 * PrintDocument on every preview or print, carries the page settings over and works out each
 * cell's size from paper, margins and spacing. printDocument1_PrintPage then draws the current
 * page's entries as cells: photos on the left, with a title box and a symbol box on the right. The
 * shared currentPage counter is reset to 1 on each rebuild and advanced after each page, and the
 * chosen font and per-layout font sizes are stored in Config.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using Gebaerdenschule.Data;
using System.Text;

namespace Gebaerdenschule.Reports
{
    public partial class ReportFormV2 : Form
    {

        /// <summary>
        /// Null until the first generatePrintDocument call, then replaced on every rebuild; its
        /// DefaultPageSettings are passed from one instance to the next so that page-setup changes
        /// are kept.
        /// </summary>
        private System.Drawing.Printing.PrintDocument page1;

        /// <summary>
        /// Size of one entry's cell in the printer's page units (hundredths of an inch, like
        /// PaperSize); generatePrintDocument overwrites both for layouts 1, 2, 4 and 8.
        /// </summary>
        private float gebaerdenWidth = 800;
        private float gebaerdenHeight = 550; 

        /// <summary>
        /// Replaced, and the old instance disposed, whenever generatePrintDocument can parse the
        /// size box.
        /// </summary>
        private Font font = new Font("Arial",20);
        
        /// <summary>
        /// Holds margins, gaps, border width and entries per page; its margins are synchronised
        /// with page1 on every rebuild, and the same object is handed to the space settings dialog.
        /// </summary>
        private PrintSpaceSettings spaceSettings = new PrintSpaceSettings();

        /// <summary>
        /// One-based number of the page the next PrintPage event will draw.
        /// </summary>
        private int currentPage = 1;

        /// <summary>
        /// Full pool of entries offered by the selection window; it stays an empty list when the
        /// constructor gets null.
        /// </summary>
        private ArrayList allGebaerden = new ArrayList();
        /// <summary>
        /// Ordered entries to print; a null entry is allowed and keeps its cell empty.
        /// </summary>
        private List<Gebaerde> printGebaerden = new List<Gebaerde>();

        /// <summary>
        /// Kept so that repeated clicks reopen the same selection window while it is still alive.
        /// </summary>
        private ReportSelectionForm selectionForm; 

        public ReportFormV2(ArrayList gebaerden)
        {
            // A null argument keeps the empty list, so the selection window never receives null.
            if (gebaerden != null)
            {
                this.allGebaerden = gebaerden;
            }
            
            InitializeComponent();

            //Load Fonts
            System.Drawing.Text.InstalledFontCollection installedFontCollection = new System.Drawing.Text.InstalledFontCollection();
            FontFamily[] fontFamilies = installedFontCollection.Families;
            
            // Offers every installed font family by name.
            for (int f=0;f<fontFamilies.Length;f++) {
                komFonts.Items.Add(fontFamilies[f].Name);
            }

            // The saved report font is applied only if it is still installed; otherwise the combo
            // box keeps its default text.
            if (komFonts.Items.Contains(Config.Instance.getReportFont()))
            {
                komFonts.Text = Config.Instance.getReportFont();
            }

            // One entry per page is the starting layout, and the selection window opens right away
            // so the user can pick entries.
            spaceSettings.NumberPerPage = 1;

            showSelectionForm();

        }

        /// <summary>
        /// Rebuilds only with auto-refresh on; otherwise the user presses the refresh button, which
        /// is visible only in that case.
        /// </summary>
        private void refreshPreview()
        {
            if(checkAutoRefresh.Checked)
                refreshPreviewAlways();
        }

        /// <summary>
        /// Every preview starts from a new document, so currentPage begins at 1 and the current
        /// font, margins and layout are applied; InvalidatePreview makes the control render the
        /// pages again.
        /// </summary>
        private void refreshPreviewAlways()
        {
            generatePrintDocument();

            printPreviewControl1.Document = page1;

            printPreviewControl1.InvalidatePreview();
        }

        private void cmdRefresh_Click(object sender, EventArgs e)
        {
            refreshPreviewAlways();
        }

     
        private void generatePrintDocument()
        {
            currentPage = 1;

            // A typed size that is not a whole number keeps the previous font.
            int fontSize;
            // Font and size are read from the combo boxes on every rebuild, so a change shows up
            // at the next preview even if no event fired.
            if ( (komFonts.Text != null) && int.TryParse(komFontSize.Text, out fontSize))
            {
                // The previous font is disposed only after its replacement exists, so a failing
                // Font constructor leaves the field usable.
                Font oldFont = font;
                font = new Font(komFonts.Text, fontSize);
                oldFont.Dispose();
            }

            // On the first call there are no earlier settings, so the margins come from
            // spaceSettings; on later calls the earlier DefaultPageSettings object is reused,
            // keeping any margins set through the page setup dialog.
            PageSettings oldPageSettings = null;
            bool setMargins = false;
            if (page1 != null)
            {
                oldPageSettings = page1.DefaultPageSettings;
            }
            else
            {
                setMargins = true;
            }

            page1 = new System.Drawing.Printing.PrintDocument();

            if (oldPageSettings != null)
            {
                page1.DefaultPageSettings = oldPageSettings;
            }

            if (setMargins)
            {
                page1.DefaultPageSettings.Margins.Left = spaceSettings.PageMarginLeft;
                page1.DefaultPageSettings.Margins.Top = spaceSettings.PageMarginTop;
                page1.DefaultPageSettings.Margins.Bottom = spaceSettings.PageMarginBottom;
                page1.DefaultPageSettings.Margins.Right = spaceSettings.PageMarginRight;
            }

            // Copies the document's margins back so that spaceSettings and the page agree for the
            // layout maths below and in PrintPage.
            spaceSettings.PageMarginLeft = page1.DefaultPageSettings.Margins.Left;
            spaceSettings.PageMarginTop = page1.DefaultPageSettings.Margins.Top;
            spaceSettings.PageMarginBottom = page1.DefaultPageSettings.Margins.Bottom;
            spaceSettings.PageMarginRight = page1.DefaultPageSettings.Margins.Right;

            // Landscape layouts swap the roles of PaperSize.Width and Height, since PaperSize
            // reports portrait sizes. Example on 827 by 1169 paper with all margins 100: height
            // 827-200=627 and width 1169-200=969.
            if(spaceSettings.NumberPerPage==1)
            {
                page1.DefaultPageSettings.Landscape = true;
                gebaerdenHeight = page1.DefaultPageSettings.PaperSize.Width - spaceSettings.PageMarginTop - spaceSettings.PageMarginBottom;
                gebaerdenWidth = page1.DefaultPageSettings.PaperSize.Height - spaceSettings.PageMarginLeft - spaceSettings.PageMarginRight;
            }

            // Two entries stacked on a portrait page with one horizontal gap between them: height
            // (1169-gap-200)/2 with the example numbers, width 827-200.
            if(spaceSettings.NumberPerPage==2)
            {
                page1.DefaultPageSettings.Landscape = false;
                gebaerdenHeight = (page1.DefaultPageSettings.PaperSize.Height - spaceSettings.SpaceBetweenGebaerdenHorizontal - spaceSettings.PageMarginTop - spaceSettings.PageMarginBottom) / 2 ;
                gebaerdenWidth = page1.DefaultPageSettings.PaperSize.Width - spaceSettings.PageMarginLeft - spaceSettings.PageMarginRight;
            }

            // A 2 by 2 grid on a landscape page, with one gap in each direction.
            if(spaceSettings.NumberPerPage==4)
            {
                page1.DefaultPageSettings.Landscape = true;
                gebaerdenHeight = (page1.DefaultPageSettings.PaperSize.Width - spaceSettings.SpaceBetweenGebaerdenHorizontal - spaceSettings.PageMarginTop - spaceSettings.PageMarginBottom) / 2;
                gebaerdenWidth = (page1.DefaultPageSettings.PaperSize.Height - spaceSettings.SpaceBetweenGebaerdenVertical - spaceSettings.PageMarginLeft - spaceSettings.PageMarginRight) / 2;
            }

            // Two columns and four rows on a portrait page, so three horizontal gaps are taken
            // from the height.
            if (spaceSettings.NumberPerPage == 8)
            {
                page1.DefaultPageSettings.Landscape = false;
                gebaerdenHeight = (page1.DefaultPageSettings.PaperSize.Height - 3*spaceSettings.SpaceBetweenGebaerdenHorizontal - spaceSettings.PageMarginTop - spaceSettings.PageMarginBottom) / 4;
                gebaerdenWidth = (page1.DefaultPageSettings.PaperSize.Width - spaceSettings.SpaceBetweenGebaerdenVertical - spaceSettings.PageMarginLeft - spaceSettings.PageMarginRight) / 2;

            }


            // The handler is attached to the new document only, so each rebuild has exactly one
            // subscription.
            page1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
        }
   
        
        /// <summary>
        /// Called once per page by the preview or the printer; each call draws only the entries
        /// belonging to currentPage.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The first cell on a page always starts at the top margin; the branches below move it
            // down for later cells.
            float heightCounter = spaceSettings.PageMarginTop;
            float widthCounter = 0;

            // Room for one image inside a half-cell box: half the cell width, minus two border
            // lines, two image-to-border gaps and half of the gap between the halves. Example:
            // width 969, border 2, gap 10, logo gap 20 gives 484.5-4-20-10=450.5.
            float maxImageWidth = gebaerdenWidth/2 - 2*spaceSettings.BorderBoxLineWidth-2*spaceSettings.SpaceBetweenImageAndBorder-0.5f*spaceSettings.SpaceBetweenImageAndLogo;

            Pen p = new Pen(System.Drawing.Color.Black,spaceSettings.BorderBoxLineWidth);

            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            //Seitenindex
            int sequence = 0;
            foreach (Gebaerde gebaerde in printGebaerden)
            {
                // load only according to pge bein printed
                if (sequence >= spaceSettings.NumberPerPage * (currentPage))
                {
                    // Entries past this page do not advance sequence, so every later entry also
                    // ends up here.
                    continue;
                }
                // Entries on earlier pages are counted and skipped; with 4 per page, page 2 draws
                // sequence 4 to 7.
                if (sequence < spaceSettings.NumberPerPage * (currentPage - 1))
                {
                    sequence++;
                    continue;
                }

                widthCounter = spaceSettings.PageMarginLeft;

                // In the grid layouts, odd entries go in the right column beside the even entry
                // before it and keep that entry's heightCounter.
                if((spaceSettings.NumberPerPage==4) || (spaceSettings.NumberPerPage==8))
                {

                    if(sequence%2!=0)
                    {
                        widthCounter = spaceSettings.PageMarginLeft + gebaerdenWidth + spaceSettings.SpaceBetweenGebaerdenVertical;
                    }
                    else
                    {
                        if(spaceSettings.NumberPerPage==4)
                        {
                            // The row is (sequence/2) modulo the number of rows; sequence 6 with 4
                            // per page gives row 1.
                            heightCounter = spaceSettings.PageMarginTop+((sequence/2)%2)*gebaerdenHeight;
                        }
                        if(spaceSettings.NumberPerPage==8)
                        {
                            heightCounter = spaceSettings.PageMarginTop+((sequence/2)%4)*gebaerdenHeight;
                        }
                        widthCounter = spaceSettings.PageMarginLeft;

                        if(sequence%spaceSettings.NumberPerPage!=0)
                        {
                            // Adds one horizontal gap per row above: a page position of 2, 4 or 6
                            // gives 1, 2 or 3 gaps.
                            heightCounter += spaceSettings.SpaceBetweenGebaerdenHorizontal*(sequence%spaceSettings.NumberPerPage)/2;
                        }

                    }
                }
                if ((spaceSettings.NumberPerPage == 2) && (sequence % spaceSettings.NumberPerPage != 0))
                {
                    // With two per page, the odd entry moves down one cell height plus one gap;
                    // the even entry keeps the top margin.
                    heightCounter = spaceSettings.PageMarginTop + ((sequence % 2) * gebaerdenHeight);
                    if (sequence % spaceSettings.NumberPerPage != 0)
                    {
                        heightCounter += spaceSettings.SpaceBetweenGebaerdenHorizontal;
                    }

                }

                // An empty entry, listed as " -leer- ", keeps its place on the page blank.
                if (gebaerde == null)
                {
                    // The empty cell still uses up a position, so later entries keep their places.
                    sequence++;
                    continue;
                }
                                
                //Titelbox
                e.Graphics.DrawRectangle(p, widthCounter + (gebaerdenWidth + spaceSettings.SpaceBetweenImageAndLogo) / 2 + spaceSettings.BorderBoxLineWidth/2, heightCounter + spaceSettings.BorderBoxLineWidth/2, (gebaerdenWidth - spaceSettings.SpaceBetweenImageAndLogo) / 2- spaceSettings.BorderBoxLineWidth, gebaerdenHeight * 0.3f- spaceSettings.BorderBoxLineWidth);

                //Titel
                RectangleF titleRect = new RectangleF(widthCounter + (gebaerdenWidth+spaceSettings.SpaceBetweenImageAndLogo)/2, heightCounter, (gebaerdenWidth-spaceSettings.SpaceBetweenImageAndLogo)/2, gebaerdenHeight * 0.3f);

                // Centred both ways in the title box, which spans the right half of the cell
                // (after half the logo gap) and the top 30% of its height.
                e.Graphics.DrawString(gebaerde.Titel, font, Brushes.Black, titleRect, stringFormat);

                //GebaerdenContainer
                e.Graphics.DrawRectangle(p, widthCounter + (gebaerdenWidth + spaceSettings.SpaceBetweenImageAndLogo) / 2 + spaceSettings.BorderBoxLineWidth/2, heightCounter + gebaerdenHeight*0.4f + spaceSettings.BorderBoxLineWidth/2, (gebaerdenWidth - spaceSettings.SpaceBetweenImageAndLogo) / 2- spaceSettings.BorderBoxLineWidth, gebaerdenHeight * 0.6f- spaceSettings.BorderBoxLineWidth);

                //Gebärde
                Image signImage = GebaerdenUtils.getSymbolFromFile(gebaerde);


                // A sign without a symbol, as a new one starts, leaves the lower box empty.
                if (signImage != null)
                {
                    // The symbol is fitted to the lower box (60% of the height) minus three line
                    // widths and two gaps, and then its width follows from its aspect ratio.
                    float signHeight = gebaerdenHeight*0.6f-spaceSettings.BorderBoxLineWidth*3-spaceSettings.SpaceBetweenImageAndBorder*2;
                    float signWidth = signImage.Width * signHeight / signImage.Height;
                    // A symbol that is too wide is limited by width instead: a 200 by 100 image
                    // with height 300 would be 600 wide, so it becomes 450.5 wide and about 225
                    // high.
                    if(signWidth > maxImageWidth)
                    {
                        signWidth = maxImageWidth;
                        signHeight = signImage.Height * signWidth / signImage.Width;
                    }

                    // Centred vertically in the lower box, which starts at 40% of the cell, so 10%
                    // is left empty below the title box.
                    float signPositionY = heightCounter + gebaerdenHeight * 0.4f + gebaerdenHeight*0.6f/2 - signHeight / 2;
                    // Centred horizontally in the right half by splitting the unused width
                    // (maxImageWidth minus the symbol width) on both sides.
                    float signPositionX = widthCounter + (gebaerdenWidth + spaceSettings.SpaceBetweenImageAndLogo) / 2 + spaceSettings.SpaceBetweenImageAndBorder + spaceSettings.BorderBoxLineWidth+ (maxImageWidth -signWidth) / 2;

                    e.Graphics.DrawImage(signImage, signPositionX, signPositionY, signWidth, signHeight);
                    // Each image is loaded anew for every entry on every page and released right
                    // after it is drawn.
                    signImage.Dispose();
                }

                //Fotocontainer

                e.Graphics.DrawRectangle(p, widthCounter + spaceSettings.BorderBoxLineWidth/2, heightCounter + spaceSettings.BorderBoxLineWidth/2, (gebaerdenWidth - spaceSettings.SpaceBetweenImageAndLogo) / 2- spaceSettings.BorderBoxLineWidth, gebaerdenHeight- spaceSettings.BorderBoxLineWidth);


                Image photoImage1 = GebaerdenUtils.getPhoto1FromFile(gebaerde);
                Image photoImage2 = GebaerdenUtils.getPhoto2FromFile(gebaerde);


                // The second photo is used only together with a first one; the two then share the
                // left box in halves.
                if (photoImage1 != null)
                {
                    if (photoImage2 != null)
                    {
                        //Foto 1
                        float photoHeight1 = (gebaerdenHeight - 2 * spaceSettings.BorderBoxLineWidth - 2 * spaceSettings.SpaceBetweenImageAndBorder) / 2 - spaceSettings.SpaceBetweenImageAndBorder;
                        // Each photo gets half the inner height less one gap, so the two fit
                        // stacked with a gap between them, and its width is scaled by aspect ratio
                        // and clamped as for the symbol.
                        float photoWidth1 = photoImage1.Width * photoHeight1 / photoImage1.Height;
                        if (photoWidth1 > maxImageWidth)
                        {
                            photoWidth1 = maxImageWidth;
                            photoHeight1 = photoImage1.Height * photoWidth1 / photoImage1.Width;
                        }

                        // The first photo is centred on the quarter line of the cell, nudged down
                        // by half a gap.
                        float photoPositionY1 = heightCounter + gebaerdenHeight / 4 + spaceSettings.SpaceBetweenImageAndBorder / 2 - photoHeight1 / 2;
                        float photoPositionX1 = widthCounter + spaceSettings.SpaceBetweenImageAndBorder + spaceSettings.BorderBoxLineWidth + (maxImageWidth - photoWidth1) / 2;

                        e.Graphics.DrawImage(photoImage1, photoPositionX1, photoPositionY1, photoWidth1, photoHeight1);

                        //Foto 2
                        float photoHeight2 = (gebaerdenHeight - 2 * spaceSettings.BorderBoxLineWidth - 2 * spaceSettings.SpaceBetweenImageAndBorder) / 2 - spaceSettings.SpaceBetweenImageAndBorder;
                        float photoWidth2 = photoImage2.Width * photoHeight2 / photoImage2.Height;
                        if (photoWidth2 > maxImageWidth)
                        {
                            photoWidth2 = maxImageWidth;
                            photoHeight2 = photoImage2.Height * photoWidth2 / photoImage2.Width;
                        }

                        // The second photo is centred on the three-quarter line, nudged up by half
                        // a gap, mirroring the first.
                        float photoPositionY2 = heightCounter + gebaerdenHeight * 3 / 4 - spaceSettings.SpaceBetweenImageAndBorder / 2 - photoHeight2 / 2;
                        float photoPositionX2 = widthCounter + spaceSettings.SpaceBetweenImageAndBorder + spaceSettings.BorderBoxLineWidth + (maxImageWidth - photoWidth2) / 2;

                        e.Graphics.DrawImage(photoImage2, photoPositionX2, photoPositionY2, photoWidth2, photoHeight2);
                    }
                    else
                    {
                        //Foto 1
                        float photoHeight1 = (gebaerdenHeight - 2 * spaceSettings.BorderBoxLineWidth - 2 * spaceSettings.SpaceBetweenImageAndBorder) ;
                        // A single photo may use the full inner height of the left box.
                        float photoWidth1 = photoImage1.Width * photoHeight1 / photoImage1.Height;
                        if (photoWidth1 > maxImageWidth)
                        {
                            photoWidth1 = maxImageWidth;
                            photoHeight1 = photoImage1.Height * photoWidth1 / photoImage1.Width;
                        }

                        // Centred vertically on the middle of the cell.
                        float photoPositionY1 = heightCounter + gebaerdenHeight / 2 - photoHeight1 / 2;
                        float photoPositionX1 = widthCounter + spaceSettings.SpaceBetweenImageAndBorder + spaceSettings.BorderBoxLineWidth + (maxImageWidth - photoWidth1) / 2;

                        e.Graphics.DrawImage(photoImage1, photoPositionX1, photoPositionY1, photoWidth1, photoHeight1);

                    }
                }

                // Both photos are released whether or not they were drawn.
                if (photoImage1 != null) photoImage1.Dispose();
                if (photoImage2 != null) photoImage2.Dispose();
                sequence++;
            }
            p.Dispose();

            // Floating division keeps a partly filled last page: 9 entries at 4 per page give
            // 2.25, which is above 1 and 2 but not 3, so three pages print.
            e.HasMorePages = (((printGebaerden.Count * 1.0) / spaceSettings.NumberPerPage) > currentPage);

            // Advancing here is what moves the next PrintPage call on to the next block of
            // entries; rebuilding the document resets it.
            currentPage++;
        }

        private void pageSelectorControl_ValueChanged(object sender, EventArgs e)
        {
            // The selector counts pages from 1 and StartPage from 0; Math.Max stops a value of 0
            // from becoming -1.
            printPreviewControl1.StartPage = Math.Max( (int)(pageSelectorControl.Value)-1,0);
            printPreviewControl1.Invalidate();
        }

        private void ReportFormV2_Resize(object sender, EventArgs e)
        {
            // The preview follows the form size, less fixed offsets of 240 pixels in width and 80
            // in height.
            printPreviewControl1.Width = this.Width - 240;
            printPreviewControl1.Height = this.Height - 60 - 20;
        }

        private void radioPageNumber1_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires for the button being unchecked, so only the newly checked
            // one acts.
            if (!radioPageNumber1.Checked)
            {
                return;
            }
            spaceSettings.NumberPerPage = 1;
            // Loads the font size stored for this layout, and fillPageList updates the page count
            // for the new entries per page.
            komFontSize.Text = Config.Instance.getReportFontSize1().ToString();

            fillPageList();
        }

        private void radioPageNumber4_CheckedChanged(object sender, EventArgs e)
        {
            if (!radioPageNumber4.Checked)
            {
                return;
            }
            spaceSettings.NumberPerPage = 4;
            komFontSize.Text = Config.Instance.getReportFontSize4().ToString();
            fillPageList();
        }

        private void radioPageNumber8_CheckedChanged(object sender, EventArgs e)
        {
            if (!radioPageNumber8.Checked)
            {
                return;
            }
            spaceSettings.NumberPerPage = 8;
            komFontSize.Text = Config.Instance.getReportFontSize8().ToString();
            fillPageList();
        }

        private void radioPageNumber2_CheckedChanged(object sender, EventArgs e)
        {
            if (!radioPageNumber2.Checked)
            {
                return;
            }
            spaceSettings.NumberPerPage = 2;
            komFontSize.Text = Config.Instance.getReportFontSize2().ToString();
            fillPageList();
        }

        /// <summary>
        /// Stores the size in the Config slot of whichever layout radio button is checked, so each
        /// layout remembers its own size.
        /// </summary>
        private void komFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (radioPageNumber1.Checked)
            {
                Config.Instance.setReportFontSize1(int.Parse(komFontSize.Text));
            }
            if (radioPageNumber2.Checked)
            {
                Config.Instance.setReportFontSize2(int.Parse(komFontSize.Text));
            }
            if (radioPageNumber4.Checked)
            {
                Config.Instance.setReportFontSize4(int.Parse(komFontSize.Text));
            }
            if (radioPageNumber8.Checked)
            {
                Config.Instance.setReportFontSize8(int.Parse(komFontSize.Text));
            }
            refreshPreview();
        }

        private void komFonts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The chosen font name is saved at once and used again the next time this window
            // opens.
            Config.Instance.setReportFont(komFonts.Text);
            refreshPreview();
        }

        private void cmdRemoveGebaerde_Click(object sender, EventArgs e)
        {
            // The list has one item per entry, including " -leer- " for nulls, so the selected
            // index addresses printGebaerden directly.
            if (listGebaerden.SelectedIndex >= 0)
            {
                printGebaerden.RemoveAt(listGebaerden.SelectedIndex);
                fillPageList();
            }
        }

        private void cmdAddgebaerde_Click(object sender, EventArgs e)
        {
            showSelectionForm();
        }

        private void showSelectionForm()
        {
            // A closed selection window is disposed and cannot be shown again, so a new one is
            // made with this window and the full pool.
            if (selectionForm == null || selectionForm.IsDisposed)
            {
                selectionForm = new ReportSelectionForm(this, allGebaerden);
            }

            selectionForm.Show();
        }

        /// <summary>
        /// Appends at the end; geb may be null, and it then shows as an empty slot.
        /// </summary>
        public void addGebaerde(Gebaerde geb)
        {
            printGebaerden.Add(geb);


            fillPageList();
            
            refreshPreview();
        }

        private void fillPageList()
        {
            listGebaerden.Items.Clear();
            
            foreach (Gebaerde g in printGebaerden)
            {
                if (g != null)
                {
                    listGebaerden.Items.Add(g.getTitle());
                }
                else
                {
                    listGebaerden.Items.Add(" -leer- ");
                }
            }
            // Rounds up so that a partly filled last page counts: 9 entries at 4 per page give 3.
            pageSelectorControl.Maximum = Math.Ceiling(1 * (decimal)printGebaerden.Count / (decimal)spaceSettings.NumberPerPage);

        }

        private void cmdMoveDown_Click(object sender, EventArgs e)
        {
            moveDown(listGebaerden.SelectedIndex);
        }

        private void cmdMoveUp_Click(object sender, EventArgs e)
        {
            moveUp(listGebaerden.SelectedIndex);
         }

        /// <summary>
        /// Swaps the entry with the one after it and keeps it selected at its new index; no
        /// selection (-1) or the last entry changes nothing.
        /// </summary>
        private void moveUp(int position)
        {
            if (position >= 0 && position+1 < printGebaerden.Count)
            {
                Gebaerde tmp = printGebaerden[position+1];
                printGebaerden[position+1] = printGebaerden[position];
                printGebaerden[position] = tmp;
                fillPageList();
                listGebaerden.SelectedIndex = position+1;
            }
        }

        /// <summary>
        /// Swaps the entry with the one before it and keeps it selected; the first entry or no
        /// selection changes nothing.
        /// </summary>
        private void moveDown(int position) { 
            if(position > 0 && position < printGebaerden.Count){
                Gebaerde tmp = printGebaerden[position-1];
                printGebaerden[position-1] = printGebaerden[position];
                printGebaerden[position] = tmp;
                fillPageList();
                listGebaerden.SelectedIndex = position-1;
            }
        }

        private void cmdBorderThinner_Click(object sender, EventArgs e)
        {
            // Border width moves in steps of 1 and is held between 0 and 50.
            spaceSettings.BorderBoxLineWidth = Math.Max(0f,spaceSettings.BorderBoxLineWidth-1f);
            refreshPreview();
        }

        private void cmdBorderBigger_Click(object sender, EventArgs e)
        {
            spaceSettings.BorderBoxLineWidth = Math.Min(50f,spaceSettings.BorderBoxLineWidth+1f);
            refreshPreview();
        }

        private void cmdPrint_Click(object sender, EventArgs e)
        {
            // In demo mode printing is refused with a message before any dialog opens.
            if (Config.Instance.getDemo())
            {
                MessageBox.Show("Diese Funktion ist in der Demo-Version leider nicht verfügbar.", "Meine Gebärdenschule Demo");
                return;
            }
            
            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                // Rebuilt after the dialog so that printing starts at page 1 with the current
                // settings.
                generatePrintDocument();
                page1.PrinterSettings = printDialog1.PrinterSettings;

                // The printer's orientation is set to match the layout, landscape for 1 and 4 and
                // portrait for 2 and 8, as generatePrintDocument does for the page.
                if (spaceSettings.NumberPerPage == 1 || spaceSettings.NumberPerPage == 4)
                {
                    page1.PrinterSettings.DefaultPageSettings.Landscape = true;
                }
                else
                {
                    page1.PrinterSettings.DefaultPageSettings.Landscape = false;                                        
                }
                page1.Print();
            }

        }

        private void cmdPageSetup_Click(object sender, EventArgs e)
        {
            // Page setup needs an existing document, so it does nothing before the first preview.
            if (page1 == null)
                return;
            //these commands were supposed to be called by pageSetupDialog1 according to the help 
            //but it didn't work so they were called manually.
            if (System.Globalization.RegionInfo.CurrentRegion.IsMetric)
            {
                // (Display is in hundredths of an inch)
                page1.DefaultPageSettings.Margins = PrinterUnitConvert.Convert(page1.DefaultPageSettings.Margins,
                    PrinterUnit.Display, PrinterUnit.TenthsOfAMillimeter);
            }
            

            // Orientation is locked because generatePrintDocument sets it from the layout and
            // would overwrite any choice made here.
            pageSetupDialog1.AllowOrientation = false;
            pageSetupDialog1.Document = page1;
            // change back to whatever it was before showing the setup form
            if (pageSetupDialog1.ShowDialog() == DialogResult.Cancel && System.Globalization.RegionInfo.CurrentRegion.IsMetric)
            {
                // Returns the margins to display units after Cancel; after OK, the next rebuild
                // takes them over into spaceSettings.
                page1.DefaultPageSettings.Margins = PrinterUnitConvert.Convert(page1.DefaultPageSettings.Margins,
                    PrinterUnit.TenthsOfAMillimeter, PrinterUnit.Display);
            }

            refreshPreview();
        }

        private void cmdSpaceSettings_Click(object sender, EventArgs e)
        {
            // The dialog receives the same spaceSettings object that the layout uses, and the
            // preview updates once it closes.
            PrintFormSpaceSettings settingsForm = new PrintFormSpaceSettings(spaceSettings);
            settingsForm.ShowDialog();

            refreshPreview();
        }

        private void checkAutoRefresh_CheckedChanged(object sender, EventArgs e)
        {
            // The manual refresh button is needed only when auto-refresh is off.
            cmdRefresh.Visible = !checkAutoRefresh.Checked;
        }

        private void ReportFormV2_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A selection window that is still open is closed along with this one before the start
            // form returns.
            if (selectionForm != null )
            {
                if (!selectionForm.IsDisposed)
                {
                    selectionForm.Close();
                }
            }

            Config.Instance.showStartForm();
        }

        private void beendenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing goes through ReportFormV2_FormClosed, so the selection window is closed and
            // the start form shown.
            this.Close();
        }

    }
}
