/*
 * Tests the viewer window reached from the start screen's cmdView tile: paging through signs, the
 * sound button, the font dialog, and the search and category filters. open shows the start form,
 * clicks the tile and returns the first open ViewForm. shownTitle reads the title text of the sign
 * element inside the viewer. The category change goes through CategoryDemoDao and is undone in a
 * finally block, because every test in the process shares one data copy.
 */
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Gebaerdenschule.Data;
using Gebaerdenschule.Data.Dao;
using Gebaerdenschule.UiComponents;
using Xunit;

namespace Gebaerdenschule.Tests
{
    public class ViewFormTests
    {
        /// <summary>
        /// Returns null if clicking cmdView opened no viewer.
        /// </summary>
        private static ViewForm open()
        {
            StartScreen screen = TestUtil.Start();
            TestUtil.Click(screen, "cmdView");
            foreach (Form f in Application.OpenForms)
                if (f is ViewForm) return (ViewForm)f;
            return null;
        }

        private static string shownTitle(ViewForm view)
        {
            GebaerdenUIElement element = TestUtil.Get<GebaerdenUIElement>(view, "gebaerdenUIElement1");
            return TestUtil.Get<CenteredText>(element, "centeredText1").Text;
        }

        [Fact]
        public void ShowsTheFirstSignWithPhotoAndSymbolAndPagesOn()
        {
            TestUtil.Run(() =>
            {
                ViewForm view = open();
                // The full sign count from Config, which the page counter must show.
                int count = Config.Instance.getGebaerden().Count;
                GebaerdenUIElement element = TestUtil.Get<GebaerdenUIElement>(view, "gebaerdenUIElement1");
                GebaerdenBild bild = TestUtil.Get<GebaerdenBild>(element, "gebaerdenBild1");
                Assert.Equal("Affe", shownTitle(view));
                Assert.NotNull(TestUtil.Get<PictureBox>(bild, "img1").Image);
                Assert.NotNull(TestUtil.Get<PictureBox>(element, "imgSymbol").Image);
                Assert.Equal("Tiere", TestUtil.Get<Label>(view, "lblCategories").Text);

                TestUtil.Click(view, "cmdNext");
                Assert.Equal("Biene", shownTitle(view));
                Assert.Equal("2", TestUtil.Get<TextBox>(view, "txtCurrentIndex").Text);
                Assert.Equal("von " + count, TestUtil.Get<TextBox>(view, "txtGebaerdenCount").Text);
                // Two steps back from sign 2 stop at the first sign; paging does not wrap, so the
                // index stays 1.
                TestUtil.Click(view, "cmdPrevious");
                TestUtil.Click(view, "cmdPrevious");
                Assert.Equal("1", TestUtil.Get<TextBox>(view, "txtCurrentIndex").Text);
                TestUtil.Click(view, "cmdLast");
                Assert.Equal(count.ToString(), TestUtil.Get<TextBox>(view, "txtCurrentIndex").Text);
                // Next on the last sign leaves the index at count.
                TestUtil.Click(view, "cmdNext");
                Assert.Equal(count.ToString(), TestUtil.Get<TextBox>(view, "txtCurrentIndex").Text);
                TestUtil.Click(view, "cmdFirst");
                Assert.Equal("Affe", shownTitle(view));

                // The sound button plays the shown sign's file through the sound stand-in.
                GebaerdenSound sound = TestUtil.Get<GebaerdenSound>(view, "gebaerdenSound1");
                // Captures the native player's standard error output; only the sound path and
                // flags text are checked.
                string played = TestUtil.CaptureStderr(() => TestUtil.Click(sound, "cmdPlay"));
                Assert.Contains("sound/Affe.wav flags=0x20001", played);
            });
        }

        [Fact]
        public void SchriftFromTheEinstellungenMenuPreviewsTheChosenFont()
        {
            TestUtil.Run(() =>
            {
                ViewForm view = open();
                ToolStripMenuItem einstellungen = TestUtil.Get<ToolStripMenuItem>(view, "einstellungenMenuItem");
                // The settings menu must be a top-level item of the viewer's menu strip.
                Assert.Contains(einstellungen, TestUtil.Get<MenuStrip>(view, "menuStrip1").Items.Cast<ToolStripItem>());
                float previewSize = 0;
                TestUtil.Modal(() => TestUtil.Click(view, "schriftToolStripMenuItem"), f =>
                {
                    CenteredText preview = TestUtil.Get<CenteredText>(f, "centeredText1");
                    Assert.Equal("Vorschau", preview.Text);
                    System.Drawing.Rectangle bounds = preview.Bounds;
                    // A size that is not a whole number must be refused on save with one message
                    // box, leaving the dialog open.
                    TestUtil.Get<ComboBox>(f, "komFontSize").Text = "zwölf";
                    Assert.Equal(new[] { "Bitte geben Sie als Schriftgröße eine ganze Zahl ein." }, TestUtil.Modal(() => TestUtil.Click(f, "cmdSave")));
                    TestUtil.Get<ComboBox>(f, "komFontSize").SelectedItem = "20";
                    previewSize = preview.Font.Size;
                    // A new size must not move or resize the preview control.
                    Assert.Equal(bounds, preview.Bounds);
                    TestUtil.Click(f, "cmdSave");
                });
                // previewSize was read before saving and must match the selected size of 20.
                Assert.Equal(20f, previewSize);
            });
        }

        [Fact]
        public void SearchAndCategoryNarrowTheListThatPagingFollows()
        {
            TestUtil.Run(() =>
            {
                Gebaerde kuh = null;
                foreach (Gebaerde g in Config.Instance.getGebaerden()) if (g.getTitle() == "Kuh") kuh = g;
                // Gives Kuh a second category, so that filtering by it leaves exactly one sign.
                new CategoryDemoDao().addCategory(kuh, "Bauernhof");
                try
                {
                    ViewForm view = open();
                    GebaerdenSelectorSingle selector = TestUtil.Get<GebaerdenSelectorSingle>(view, "gebaerdenSelectorSingle1");
                    // "ka" matches Kaninchen and Katze: the first is shown, the counter reads "von
                    // 2", and cmdLast moves to Katze.
                    TestUtil.Get<TextBox>(selector, "txtSearch").Text = "ka";
                    Assert.Equal("Kaninchen", shownTitle(view));
                    Assert.Equal("von 2", TestUtil.Get<TextBox>(view, "txtGebaerdenCount").Text);
                    TestUtil.Click(view, "cmdLast");
                    Assert.Equal("Katze", shownTitle(view));

                    TestUtil.Get<TextBox>(selector, "txtSearch").Text = "";
                    ComboBox category = TestUtil.Get<ComboBox>(selector, "komCategory");
                    // With the search cleared, Bauernhof leaves only Kuh, and the category label
                    // lists both of its categories.
                    category.SelectedItem = "Bauernhof";
                    Assert.Equal("Kuh", shownTitle(view));
                    Assert.Equal("von 1", TestUtil.Get<TextBox>(view, "txtGebaerdenCount").Text);
                    Assert.Equal("Tiere, Bauernhof", TestUtil.Get<Label>(view, "lblCategories").Text);

                    // Search and category apply together. "hund" finds no sign in Bauernhof, so no
                    // title is shown and the counter reads "von 0 (1)".
                    TestUtil.Get<TextBox>(selector, "txtSearch").Text = "hund";
                    Assert.Equal("", shownTitle(view));
                    Assert.Equal("von 0 (1)", TestUtil.Get<TextBox>(view, "txtGebaerdenCount").Text);
                }
                finally
                {
                    // Removed in finally, so other tests see Kuh with its original categories
                    // only.
                    new CategoryDemoDao().removeCategory(kuh, "Bauernhof");
                }
            });
        }
    }
}
