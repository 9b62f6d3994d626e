/*
 * Checks the print report form: building its sign list through the selection window, the page
 * count for each cards-per-page setting, the effect of border, font size and spacing on the
 * drawing, and the demo gate on printing. The helper render calls the private refreshPreviewAlways
 * through reflection and then prints the form's PrintDocument through a PreviewPrintController, so
 * each page is kept as an image. The helper pixels scales such a page to 200 by 150 and encodes it
 * as a base64 PNG. The tests compare these strings to tell whether a setting changed the drawing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Gebaerdenschule.Data;
using Gebaerdenschule.Reports;
using Gebaerdenschule.UiComponents;
using Xunit;

namespace Gebaerdenschule.Tests
{
    public class ReportTests
    {
        private static ReportFormV2 open()
        {
            TestUtil.Click(TestUtil.Start(), "cmdPrint");
            foreach (Form f in Application.OpenForms)
                if (f is ReportFormV2) return (ReportFormV2)f;
            return null;
        }

        private static ReportSelectionForm selection(ReportFormV2 report)
        {
            // The selection window is a separate form, held in the report's selectionForm field.
            return TestUtil.Get<ReportSelectionForm>(report, "selectionForm");
        }

        /// <summary>
        /// Selects each index in turn and adds it with cmdAdd, so the print list follows the order
        /// of the arguments.
        /// </summary>
        private static void add(ReportFormV2 report, params int[] indices)
        {
            GebaerdenSelectorSingle single = TestUtil.Get<GebaerdenSelectorSingle>(selection(report), "gebaerdenSelectorSingle1");
            foreach (int i in indices)
            {
                TestUtil.Get<ListBox>(single, "listAvailableGebaerden").SelectedIndex = i;
                TestUtil.Click(selection(report), "cmdAdd");
            }
        }

        private static string[] listed(ReportFormV2 report)
        {
            List<string> items = new List<string>();
            // The items are strings, so the cast works for titles and for the empty entry's text
            // alike.
            foreach (object o in TestUtil.Get<ListBox>(report, "listGebaerden").Items) items.Add((string)o);
            return items.ToArray();
        }

        /// <summary>
        /// Renders the document that the preview gets from the report's current settings.
        /// </summary>
        private static PreviewPageInfo[] render(ReportFormV2 report)
        {
            // GetMethod finds the non-public instance method by name; if the name were not found
            // it would return null and the Invoke call would throw a NullReferenceException.
            typeof(ReportFormV2).GetMethod("refreshPreviewAlways", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(report, null);
            PrintDocument document = TestUtil.Get<PrintDocument>(report, "page1");
            PreviewPrintController controller = new PreviewPrintController();
            // With a PreviewPrintController, Print draws each page into an image instead of
            // sending it to a printer, and GetPreviewPageInfo returns one entry per page.
            document.PrintController = controller;
            document.Print();
            return controller.GetPreviewPageInfo();
        }

        private static string pixels(PreviewPageInfo page)
        {
            // Scaling every page to the same fixed size keeps the encoded strings comparable
            // between renders.
            using (Bitmap bitmap = new Bitmap(page.Image, 200, 150))
            using (MemoryStream ms = new MemoryStream())
            {
                bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        [Fact]
        public void SignsAreAddedRemovedAndMovedInThePrintList()
        {
            TestUtil.Run(() =>
            {
                ReportFormV2 report = open();
                Assert.True(selection(report).Visible);
                GebaerdenSelectorSingle single = TestUtil.Get<GebaerdenSelectorSingle>(selection(report), "gebaerdenSelectorSingle1");
                ListBox available = TestUtil.Get<ListBox>(single, "listAvailableGebaerden");
                available.SelectedIndex = 0;
                // Invokes the protected OnDoubleClick through reflection to raise the list's
                // DoubleClick event, which adds index 0 just as cmdAdd does for the next two.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(available, new object[] { EventArgs.Empty });
                add(report, 1, 2);
                Assert.Equal(new[] { "Affe", "Biene", "Elefant" }, listed(report));

                ListBox list = TestUtil.Get<ListBox>(report, "listGebaerden");
                list.SelectedIndex = 0;
                // With the first entry selected, cmdMoveUp swaps entries 0 and 1, and the
                // selection follows Affe to index 1.
                TestUtil.Click(report, "cmdMoveUp");
                Assert.Equal(new[] { "Biene", "Affe", "Elefant" }, listed(report));
                Assert.Equal(1, list.SelectedIndex);
                // cmdMoveDown from index 1 brings Affe back to index 0.
                TestUtil.Click(report, "cmdMoveDown");
                Assert.Equal(new[] { "Affe", "Biene", "Elefant" }, listed(report));
                // Another cmdMoveDown leaves the order unchanged.
                TestUtil.Click(report, "cmdMoveDown");
                Assert.Equal(new[] { "Affe", "Biene", "Elefant" }, listed(report));
                list.SelectedIndex = 1;
                TestUtil.Click(report, "cmdRemoveGebaerde");
                Assert.Equal(new[] { "Affe", "Elefant" }, listed(report));
            });
        }

        [Fact]
        public void CardsPerPageGiveThePageCountAndTheControlsChangeThePreview()
        {
            TestUtil.Run(() =>
            {
                ReportFormV2 report = open();
                add(report, 0, 1, 2, 3, 4);
                NumericUpDown pageSelector = TestUtil.Get<NumericUpDown>(report, "pageSelectorControl");
                // With five signs, the pages are five divided by the cards per page, rounded up:
                // one card gives 5 pages, two give 3, four give 2 and eight give 1.
                var expected = new Dictionary<string, int> { { "radioPageNumber1", 5 }, { "radioPageNumber4", 2 }, { "radioPageNumber8", 1 }, { "radioPageNumber2", 3 } };
                foreach (var radio in expected)
                {
                    TestUtil.Get<RadioButton>(report, radio.Key).Checked = true;
                    // The page selector's Maximum follows the page count, and the rendered
                    // document has the same number of pages.
                    Assert.Equal(radio.Value, (int)pageSelector.Maximum);
                    Assert.Equal(radio.Value, render(report).Length);
                }

                string before = pixels(render(report)[0]);
                TestUtil.Click(report, "cmdBorderBigger");
                string thicker = pixels(render(report)[0]);
                Assert.NotEqual(before, thicker);
                TestUtil.Get<ComboBox>(report, "komFontSize").SelectedItem = "12";
                string twelve = pixels(render(report)[0]);
                Assert.NotEqual(thicker, twelve);
                // Typing "14,5" as text renders the same page as size 12, so this text does not
                // change the drawing.
                TestUtil.Get<ComboBox>(report, "komFontSize").Text = "14,5";
                Assert.Equal(twelve, pixels(render(report)[0]));

                // Abstände: OK changes the spacing and so the layout, Abbrechen leaves it.
                string spaced = pixels(render(report)[0]);
                // The spacing dialog is cancelled first, and the render must stay as it was; then
                // the same value is confirmed with OK and must change it.
                TestUtil.Modal(() => TestUtil.Click(report, "cmdSpaceSettings"), f =>
                {
                    TestUtil.Get<NumericUpDown>(f, "numericSpaceBetweenImageAndLogo").Value = 150;
                    TestUtil.Click(f, "cmdCancel");
                });
                Assert.Equal(spaced, pixels(render(report)[0]));
                TestUtil.Modal(() => TestUtil.Click(report, "cmdSpaceSettings"), f =>
                {
                    TestUtil.Get<NumericUpDown>(f, "numericSpaceBetweenImageAndLogo").Value = 150;
                    TestUtil.Click(f, "cmdOK");
                });
                // OK stores the dialog value in the report's spaceSettings field as a float.
                Assert.Equal(150f, TestUtil.Get<PrintSpaceSettings>(report, "spaceSettings").SpaceBetweenImageAndLogo);
                Assert.NotEqual(spaced, pixels(render(report)[0]));
            });
        }

        /// <summary>
        /// An empty entry, which the list shows as " -leer- ", and a new sign that has no symbol
        /// yet each take their place on the pages.
        /// </summary>
        [Fact]
        public void EmptyEntryAndSignWithoutSymbolArePrinted()
        {
            TestUtil.Run(() =>
            {
                ReportFormV2 report = open();
                add(report, 0);
                report.addGebaerde(null);
                Gebaerde neu = new Gebaerde();
                neu.setTitle("Neue Gebärde");
                // An empty symbol image name makes this a sign without a symbol, and the render
                // must still produce its page.
                neu.setSymbolImageName("");
                report.addGebaerde(neu);
                Assert.Equal(new[] { "Affe", " -leer- ", "Neue Gebärde" }, listed(report));
                Assert.Equal(3, render(report).Length);
            });
        }

        [Fact]
        public void DruckenIsClosedInTheDemoAndBehindTheGateThePrinterGetsThePages()
        {
            TestUtil.Run(() =>
            {
                ReportFormV2 report = open();
                add(report, 0, 1);
                TestUtil.Get<RadioButton>(report, "radioPageNumber1").Checked = true;
                // The demo gate shows a single message box instead of printing.
                List<string> messages = TestUtil.Modal(() => TestUtil.Click(report, "cmdPrint"));
                Assert.Equal(new[] { "Diese Funktion ist in der Demo-Version leider nicht verfügbar." }, messages);

                // The print path itself, as cmdPrint_Click runs it after the gate, to the default
                // printer (the cups-pdf stand-in).
                typeof(ReportFormV2).GetMethod("generatePrintDocument", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(report, null);
                PrintDocument document = TestUtil.Get<PrintDocument>(report, "page1");
                int pages = 0;
                // Counting PrintPage events gives the number of pages sent to the printer: with
                // one card per page, two signs give two pages.
                document.PrintPage += (s, e) => pages++;
                document.Print();
                Assert.Equal(2, pages);
            });
        }
    }
}
