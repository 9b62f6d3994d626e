using System;
using System.Collections.Generic;
using System.IO;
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
            SetCreation form = new SetCreation(Config.Instance.getGebaerden());
            form.Show();
            GebaerdenSelector selector = TestUtil.Get<GebaerdenSelector>(form, "gebaerdenSelector1");
            GebaerdenSelectorSingle single = TestUtil.Get<GebaerdenSelectorSingle>(selector, "gebaerdenSelectorSingle1");
            for (int i = 0; i < count; i++)
            {
                TestUtil.Get<ListBox>(single, "listAvailableGebaerden").SelectedIndex = i;
                chosen.Add(single.CurrentGebaerde);
                TestUtil.Click(selector, "cmdLeft");
            }
            return form;
        }

        private static List<string> save(SetCreation form, string name, string folder)
        {
            TestUtil.Get<TextBox>(form, "txtSetName").Text = name;
            TestUtil.Get<TextBox>(form, "txtFileName").Text = folder;
            return TestUtil.Modal(() => TestUtil.Click(form, "cmdSave"));
        }

        [Fact]
        public void SetFileHoldsOneXmlPerSignWithItsMediaAndReadsBack()
        {
            TestUtil.Run(() =>
            {
                string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                List<Gebaerde> chosen = new List<Gebaerde>();
                SetCreation form = creation(2, chosen);
                Assert.Equal(new[] { "Fertig" }, save(form, "Tiere: 1/2", folder));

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
                    Assert.Contains(g.getId() + ".xml", entries);
                    Assert.Contains("images/" + g.getPhoto1ImageName(), entries);
                    Assert.Contains("symbols/" + g.getSymbolImageName(), entries);
                    Assert.Contains("sounds/" + g.getSoundFileName(), entries);
                    Gebaerde read = new GebaerdenXMLDao().getGebaerde(Path.Combine(unpacked, g.getId() + ".xml"));
                    Assert.Equal(g.getTitle(), read.getTitle());
                    Assert.Equal(g.getCategories().ToArray(), read.Categories.ToArray());
                }

                Assert.Equal(new[] { "Die Datei existiert bereits." }, save(form, "Tiere: 1/2", folder));
                Assert.Equal(new[] { "Bitte geben Sie einen Namen für das neue Gebärdenset an." }, save(form, "", folder));
                Assert.Equal(new[] { "Bitte geben Sie einen gültigen Speicherort an." }, save(form, "Neu", Path.Combine(folder, "fehlt")));
                Assert.Equal(new[] { "Bitte wählen Sie die Gebärden aus, die in dem Set gespeichert werden sollen." }, save(creation(0, chosen), "Neu", folder));
            });
        }
    }
}
