/*
 * Drives the sign editor as a user would. It opens the editor from the start screen, sets and
 * clicks its controls by name through TestUtil, and reaches protected or private members (OnLeave,
 * OnScroll, takeImage1) through reflection where a real event cannot be raised from code. The
 * checks look at Config's sign list, the selector, the counters and the image folder. Each test
 * removes the signs and categories it created.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Gebaerdenschule.Data;
using Gebaerdenschule.ImageEditor;
using Gebaerdenschule.UiComponents;
using Xunit;

namespace Gebaerdenschule.Tests
{
    public class EditFormTests
    {
        /// <summary>
        /// Opens the form as the start screen's tile does; the demo password is empty.
        /// </summary>
        private static EditForm open()
        {
            // Clicking cmdEdit opens the editor without a prompt, since the demo password is
            // empty; the form is then found among the open forms.
            StartScreen screen = TestUtil.Start();
            TestUtil.Click(screen, "cmdEdit");
            foreach (Form f in Application.OpenForms)
                if (f is EditForm) return (EditForm)f;
            // Null means the click opened no editor.
            return null;
        }

        private static Gebaerde current(EditForm form)
        {
            // Reads the editor's private field that holds the sign being shown.
            return TestUtil.Get<Gebaerde>(form, "currentGebaerde");
        }

        /// <summary>
        /// What a file picked in the open dialog reaches: the form's own take method.
        /// </summary>
        private static void takeImage1(EditForm form, string path)
        {
            typeof(EditForm).GetMethod("takeImage1", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { path });
        }

        private static string makePng()
        {
            // The "N" format gives a GUID without hyphens, so each run has its own name, which the
            // test later expects to see as the sign's photo name.
            string path = Path.Combine(Path.GetTempPath(), "edit-" + Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap bitmap = new Bitmap(40, 30))
            {
                // A 40x30 image filled with red, saved as PNG.
                using (Graphics g = Graphics.FromImage(bitmap)) g.Clear(Color.Red);
                bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            }
            return path;
        }

        /// <summary>
        /// Counts the signs in Config that carry the category, which shows whether a category
        /// reached one sign or several.
        /// </summary>
        private static int holding(string category)
        {
            int n = 0;
            foreach (Gebaerde g in Config.Instance.getGebaerden())
                if (g.getCategories().Contains(category)) n++;
            return n;
        }

        [Fact]
        public void NewSignIsListedAndCountedTakesTitleCategoryAndPhotoAndIsDeleted()
        {
            TestUtil.Run(() =>
            {
                EditForm form = open();
                GebaerdenSelectorSingle selector = TestUtil.Get<GebaerdenSelectorSingle>(form, "gebaerdenSelectorSingle1");
                // Taken before cmdNew, so that each count that follows can be checked against it.
                int before = Config.Instance.getGebaerden().Count;

                TestUtil.Click(form, "cmdNew");
                Gebaerde neu = current(form);
                ArrayList all = Config.Instance.getGebaerden();
                Assert.Equal(before + 1, all.Count);
                Assert.True(all.Contains(neu));
                Assert.True(selector.AvailableListedGebaerden.Contains(neu));
                Assert.Equal("von " + (before + 1), TestUtil.Get<TextBox>(form, "txtGebaerdenCount").Text);
                // The index box is one-based. If the new sign sits at position 5 in the list, the
                // box reads "6".
                Assert.Equal((all.IndexOf(neu) + 1).ToString(), TestUtil.Get<TextBox>(form, "txtCurrentIndex").Text);

                // The user types a title and leaves the box.
                TextBox title = TestUtil.Get<TextBox>(form, "txtTitle");
                title.Text = "Testgebärde";
                // Setting Text from code neither marks the box as modified nor raises Leave. The
                // test does both, calling the protected OnLeave through reflection, so the editor
                // handles it as a typed edit.
                title.Modified = true;
                typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(title, new object[] { EventArgs.Empty });
                Assert.Equal("Testgebärde", neu.getTitle());
                // The selector's list shows the new title once the title has been taken.
                Assert.Contains("Testgebärde", TestUtil.Get<ListBox>(selector, "listAvailableGebaerden").Items.Cast<string>());

                TestUtil.Get<ComboBox>(form, "komCategory").Text = "Testkategorie";
                TestUtil.Click(form, "cmdAddCategory");
                Assert.Equal("Testkategorie", TestUtil.Get<Label>(form, "lblCategories").Text);
                // Exactly one sign holds the category: the new one.
                Assert.Equal(1, holding("Testkategorie"));
                // The new category is also added to the combo box's choices for later use.
                Assert.Contains("Testkategorie", TestUtil.Get<ComboBox>(form, "komCategory").Items.Cast<string>());

                string png = makePng();
                takeImage1(form, png);
                // The sign takes the picked file's name, and the file itself must then exist in
                // the image folder.
                Assert.Equal(Path.GetFileName(png), neu.getPhoto1ImageName());
                Assert.True(File.Exists(Config.Instance.getImagePath() + neu.getPhoto1ImageName()));

                // Answering No produces exactly one message box and leaves the sign in place.
                Assert.Single(TestUtil.Modal(() => TestUtil.Click(form, "cmdDelete"), null, DialogResult.No));
                Assert.True(Config.Instance.getGebaerden().Contains(neu));
                // Answering Yes removes the sign from Config and from the selector, and the count
                // box goes back to its earlier value.
                TestUtil.Modal(() => TestUtil.Click(form, "cmdDelete"), null, DialogResult.Yes);
                Assert.False(Config.Instance.getGebaerden().Contains(neu));
                Assert.False(selector.AvailableListedGebaerden.Contains(neu));
                Assert.Equal("von " + before, TestUtil.Get<TextBox>(form, "txtGebaerdenCount").Text);
            });
        }

        [Fact]
        public void EditedPhotoIsTakenInAsANewFile()
        {
            TestUtil.Run(() =>
            {
                EditForm form = open();
                TestUtil.Click(form, "cmdNew");
                Gebaerde neu = current(form);
                try
                {
                    // A photo as the demo signs ship it; it stays where it is and keeps its name.
                    takeImage1(form, Config.Instance.getImagePath() + "Affe.jpg");
                    string before = neu.getPhoto1ImageName();

                    // Stamps the first arrow onto the picture, which writes the copy, then saves.
                    // The dialog is handed over before its Load has listed the arrows, and Load
                    // runs DoEvents while its loading window shows; the clicks wait for both.
                    var messages = TestUtil.Modal(() => TestUtil.Click(form, "cmdEditPhoto1"), editor =>
                    {
                        // The editor's arrow list may still be empty when the callback runs, so
                        // the clicks are left to a timer.
                        ListView arrows = TestUtil.Get<ListView>(editor, "listViewArrows");
                        Timer wait = new Timer();
                        wait.Interval = 50;
                        wait.Tick += (s, e) =>
                        {
                            // The timer keeps polling every 50 ms until the arrows are listed and
                            // Config's loading window is hidden.
                            if (arrows.Items.Count == 0 || TestUtil.Get<Form>(Config.Instance, "loadingForm").Visible) return;
                            // Disposed on the first tick that is ready, so the clicks run only
                            // once.
                            wait.Dispose();
                            arrows.Items[0].Selected = true;
                            TestUtil.Click(editor, "listViewArrows");
                            TestUtil.Click(editor, "pictureBox1");
                            TestUtil.Click(editor, "cmdSave");
                        };
                        wait.Start();
                    });
                    // Saving must not show any message box.
                    Assert.Empty(messages);
                    Assert.NotEqual(before, neu.getPhoto1ImageName());
                    Assert.True(File.Exists(Config.Instance.getImagePath() + neu.getPhoto1ImageName()));
                }
                finally
                {
                    // Removes the sign from Config's list and from the DAO, so it is gone whatever
                    // the assertions found.
                    Config.Instance.removeGebaerde(neu.getId());
                    Config.Instance.getGebaerdenDao().delete(neu);
                }
            });
        }

        /// <summary>
        /// The editor opened on a camera-sized photo, which the box shows below half size, with
        /// the shipped 40x20 arrow.
        /// </summary>
        [Fact]
        public void ArrowIsStampedTurnedAndResizedOnALargePhoto()
        {
            TestUtil.Run(() =>
            {
                // A sign whose first photo is a blank 1200x1600 JPEG with a unique name, saved to
                // that sign's photo path.
                Gebaerde geb = new Gebaerde();
                geb.setPhoto1ImageName("gross-" + Guid.NewGuid().ToString("N") + ".jpg");
                using (Bitmap bitmap = new Bitmap(1200, 1600)) bitmap.Save(geb.getPhoto1ImagePath(), System.Drawing.Imaging.ImageFormat.Jpeg);
                // The temp folder is cleared before the editor opens.
                Config.Instance.clearTempFolder();
                ImageEditorForm editor = new ImageEditorForm(geb, false);
                editor.Show();
                ListView arrows = TestUtil.Get<ListView>(editor, "listViewArrows");
                arrows.Items[0].Selected = true;
                TestUtil.Click(editor, "listViewArrows");

                // The stamp leaves the stamped photo in the box, still drawable.
                TestUtil.Click(editor, "pictureBox1");
                // The image in the box keeps the photo's full 1200 px width after stamping, even
                // though the box shows it smaller.
                Assert.Equal(1200, TestUtil.Get<PictureBox>(editor, "pictureBox1").Image.Width);

                TestUtil.Click(editor, "cmdRotateRight");
                Image arrow = TestUtil.Get<Image>(editor, "arrow");
                // A right turn swaps the sides of the shipped 40x20 arrow, giving 20x40.
                Assert.Equal(new Size(20, 40), arrow.Size);

                // The smallest size still previews, and shrinking stops at 1 px.
                TrackBar size = TestUtil.Get<TrackBar>(editor, "trackBarGroesse");
                size.Value = size.Minimum;
                // Setting Value from code does not raise Scroll, so the protected OnScroll is
                // called to let the editor react to the minimum size.
                typeof(TrackBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(size, new object[] { EventArgs.Empty });

                // Clicking the list again picks the arrow afresh, and the ranges below assume it
                // is back in its shipped 40x20 orientation.
                TestUtil.Click(editor, "listViewArrows");
                // Six shrink clicks must leave each side at least 1 px, with width at most 40 and
                // height at most 20.
                for (int i = 0; i < 6; i++) TestUtil.Click(editor, "cmdArrowSmaler");
                arrow = TestUtil.Get<Image>(editor, "arrow");
                Assert.InRange(arrow.Width, 1, 40);
                Assert.InRange(arrow.Height, 1, 20);
            });
        }

        /// <summary>
        /// The demo signs once shared one category list, so a category showed on all of them.
        /// </summary>
        [Fact]
        public void CategoryIsAddedToTheShownSignOnlyAndRemoved()
        {
            TestUtil.Run(() =>
            {
                EditForm form = open();
                // The sign the editor shows first.
                Gebaerde shown = current(form);
                ComboBox category = TestUtil.Get<ComboBox>(form, "komCategory");
                category.Text = "Nur hier";
                TestUtil.Click(form, "cmdAddCategory");
                Assert.True(shown.getCategories().Contains("Nur hier"));
                // Only the shown sign may hold the new category; holding counts across all signs
                // in Config.
                Assert.Equal(1, holding("Nur hier"));

                // The text is set again before removing, instead of relying on what the box holds
                // after the add.
                category.Text = "Nur hier";
                TestUtil.Click(form, "cmdRemoveCategory");
                Assert.Equal(0, holding("Nur hier"));
                // Removing the category clears it from every sign and from the label.
                Assert.DoesNotContain("Nur hier", TestUtil.Get<Label>(form, "lblCategories").Text);
            });
        }
    }
}
