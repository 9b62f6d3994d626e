/*
 * Checks how a sign set is written to a .geb zip archive and read back, both through the set
 * importer window and through the first-start import of a start set. creation fills a SetCreation
 * window by moving the first count available signs into the selection and records them in chosen.
 * save enters a name and a folder and returns the message boxes shown by the save click. imported
 * wraps a test body, compares the card index before and after it, and in a finally block deletes
 * every added sign from the data store and the configuration.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Gebaerdenschule.Data;
using Gebaerdenschule.Sets;
using Gebaerdenschule.UiComponents;
using Ionic.Zip;
using Xunit;

namespace Gebaerdenschule.Tests
{
    public class SetsTests
    {
        /// <summary>
        /// SetCreation behind the demo gate, as SetForm opens it, with the first count signs chosen.
        /// </summary>
        private static SetCreation creation(int count, List<Gebaerde> chosen)
        {
            // The window is built from the whole card index in Config.Instance.
            SetCreation form = new SetCreation(Config.Instance.getGebaerden());
            form.Show();
            GebaerdenSelector selector = TestUtil.Get<GebaerdenSelector>(form, "gebaerdenSelector1");
            GebaerdenSelectorSingle single = TestUtil.Get<GebaerdenSelectorSingle>(selector, "gebaerdenSelectorSingle1");
            for (int i = 0; i < count; i++)
            {
                TestUtil.Get<ListBox>(single, "listAvailableGebaerden").SelectedIndex = i;
                // CurrentGebaerde is read before cmdLeft, so chosen gets the sign that is moved.
                chosen.Add(single.CurrentGebaerde);
                TestUtil.Click(selector, "cmdLeft");
            }
            return form;
        }

        private static List<string> save(SetCreation form, string name, string folder)
        {
            TestUtil.Get<TextBox>(form, "txtSetName").Text = name;
            TestUtil.Get<TextBox>(form, "txtFileName").Text = folder;
            // Returns the texts of all message boxes the save click shows, in order.
            return TestUtil.Modal(() => TestUtil.Click(form, "cmdSave"));
        }

        [Fact]
        public void SetFileHoldsOneXmlPerSignWithItsMediaAndReadsBack()
        {
            TestUtil.Run(() =>
            {
                // A new folder named by a GUID keeps each run's set file apart.
                string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                List<Gebaerde> chosen = new List<Gebaerde>();
                SetCreation form = creation(2, chosen);
                Assert.Equal(new[] { "Fertig" }, save(form, "Tiere: 1/2", folder));

                // The file name comes from the set name with the colon and slash dropped: "Tiere:
                // 1/2" becomes "Tiere 12.geb".
                string setFile = Path.Combine(folder, "Tiere 12.geb");
                List<string> entries = new List<string>();
                string unpacked = Path.Combine(folder, "unpacked");
                using (ZipFile zip = ZipFile.Read(setFile))
                {
                    foreach (ZipEntry entry in zip) entries.Add(entry.FileName);
                    zip.ExtractAll(unpacked);
                }
                foreach (Gebaerde g in chosen)
                {
                    // The archive holds one XML per sign at the top level, named by its id, with
                    // the photo, symbol and sound under images/, symbols/ and sounds/.
                    Assert.Contains(g.getId() + ".xml", entries);
                    Assert.Contains("images/" + g.getPhoto1ImageName(), entries);
                    Assert.Contains("symbols/" + g.getSymbolImageName(), entries);
                    Assert.Contains("sounds/" + g.getSoundFileName(), entries);
                    // Reading the extracted XML with GebaerdenXMLDao must give back the title and
                    // the categories.
                    Gebaerde read = new GebaerdenXMLDao().getGebaerde(Path.Combine(unpacked, g.getId() + ".xml"));
                    Assert.Equal(g.getTitle(), read.getTitle());
                    Assert.Equal(g.getCategories().ToArray(), read.Categories.ToArray());
                }

                // Saving the same name again fails because the file exists; the saves after it
                // check an empty name, a missing folder and an empty selection in turn.
                Assert.Equal(new[] { "Die Datei existiert bereits." }, save(form, "Tiere: 1/2", folder));
                Assert.Equal(new[] { "Bitte geben Sie einen Namen für das neue Gebärdenset an." }, save(form, "", folder));
                Assert.Equal(new[] { "Bitte geben Sie einen gültigen Speicherort an." }, save(form, "Neu", Path.Combine(folder, "fehlt")));
                // creation(0, chosen) opens a window with no sign moved, so nothing is added to
                // chosen.
                Assert.Equal(new[] { "Bitte wählen Sie die Gebärden aus, die in dem Set gespeichert werden sollen." }, save(creation(0, chosen), "Neu", folder));
            });
        }

        /// <summary>
        /// Runs body and returns the signs that it added to the card index, which are taken out
        /// again afterwards.
        /// </summary>
        private static List<Gebaerde> imported(Action body)
        {
            // Snapshot of the card index; every sign that is not in it afterwards counts as added.
            List<Gebaerde> before = Config.Instance.getGebaerden().Cast<Gebaerde>().ToList();
            List<Gebaerde> added;
            try { body(); }
            finally
            {
                // This runs in finally, so the added signs are removed even when an assertion in
                // body fails, both from the DAO and from the Config list.
                added = Config.Instance.getGebaerden().Cast<Gebaerde>().Where(g => !before.Contains(g)).ToList();
                foreach (Gebaerde g in added)
                {
                    Config.Instance.getGebaerdenDao().delete(g);
                    Config.Instance.removeGebaerde(g.getId());
                }
            }
            return added;
        }

        private static void assertImported(List<Gebaerde> chosen, List<Gebaerde> added)
        {
            // Only the imported titles are sorted, so chosen, taken in the order of the available
            // list, must already be in title order.
            Assert.Equal(chosen.Select(g => g.getTitle()), added.Select(g => g.getTitle()).OrderBy(t => t));
            foreach (Gebaerde g in added)
            {
                Assert.True(File.Exists(g.getPhoto1ImagePath()), g.getPhoto1ImagePath());
                Assert.True(File.Exists(g.getSymbolImagePath()), g.getSymbolImagePath());
                // The category stays Tiere in both tests, although the sets are named Import and
                // StartSet.
                Assert.Equal(new[] { "Tiere" }, g.getCategories().ToArray());
            }
        }

        [Fact]
        public void LoadedSetImportsTheChosenSignsIntoTheCardIndex()
        {
            TestUtil.Run(() =>
            {
                string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                List<Gebaerde> chosen = new List<Gebaerde>();
                save(creation(2, chosen), "Import", folder);
                List<Gebaerde> added = imported(() =>
                {
                    SetImporter importer = new SetImporter();
                    importer.Show();
                    // An import before any file is loaded only shows the no-selection message.
                    Assert.Equal(new[] { "Sie haben keine Gebärde ausgewählt." }, TestUtil.Modal(() => TestUtil.Click(importer, "cmdImport")));

                    OpenFileDialog dialog = TestUtil.Get<OpenFileDialog>(importer, "openFileDialog1");
                    // The OpenFileDialog is filled through its inner combo box and confirmed with
                    // its open button while Modal holds it.
                    TestUtil.Modal(() => TestUtil.Click(importer, "cmdLoadSetFile"), f =>
                    {
                        TestUtil.Get<ComboBox>(dialog, "fileNameComboBox").Text = Path.Combine(folder, "Import.geb");
                        TestUtil.Click(dialog, "openSaveButton");
                    });
                    // Loading the file fills in the set name.
                    Assert.Equal("Import", TestUtil.Get<TextBox>(importer, "txtSetName").Text);
                    TestUtil.Click(TestUtil.Get<GebaerdenSelector>(importer, "gebaerdenSelector1"), "cmdAddAll");
                    Assert.Equal(new[] { "Fertig" }, TestUtil.Modal(() => TestUtil.Click(importer, "cmdImport")));

                    // The view form must show "von " followed by the card count after the import.
                    int count = Config.Instance.getGebaerden().Count;
                    TestUtil.Click(TestUtil.Start(), "cmdView");
                    ViewForm view = Application.OpenForms.OfType<ViewForm>().First();
                    Assert.Equal("von " + count, TestUtil.Get<TextBox>(view, "txtGebaerdenCount").Text);
                });
                assertImported(chosen, added);
            });
        }

        [Fact]
        public void FirstStartImportsTheStartSetAndDeletesIt()
        {
            TestUtil.Run(() =>
            {
                List<Gebaerde> chosen = new List<Gebaerde>();
                // The start set is saved into the data path, where the first-start window finds
                // it.
                save(creation(2, chosen), "StartSet", Config.Instance.getDataPath());
                List<Gebaerde> added = imported(() =>
                {
                    // FirstStartForm gets the StartForm that owns the start control returned by
                    // TestUtil.Start.
                    FirstStartForm first = new FirstStartForm((StartForm)TestUtil.Start().FindForm());
                    first.Show();
                    TestUtil.Get<RadioButton>(first, "radioStartSet").Checked = true;
                    TestUtil.Click(first, "cmdOK");
                });
                // getStartSetPath returns null afterwards, so no start set remains to be imported.
                Assert.Null(Config.Instance.getStartSetPath());
                assertImported(chosen, added);
            });
        }
    }
}
