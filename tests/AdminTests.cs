/*
 * Drives the admin form through TestUtil.RunMain with the "admin" argument, loading signs from the
 * in-memory, XML and database sources by choosing a radio button and clicking the load button.
 * Loading through the form replaces the DAO that Config holds, so each test saves that DAO first
 * and puts it back in a finally block, leaving the demo DAO for later tests. Assertions made on
 * collected values run after RunMain returns.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Gebaerdenschule.Data;
using Gebaerdenschule.Data.Dao;
using Mono.Data.Sqlite;
using Xunit;

namespace Gebaerdenschule.Tests
{
    public class AdminTests
    {
        [Fact]
        public void InMemoryDaoLoadsThreeSignsAndTheRandomButtonShowsEachOfThem()
        {
            TestUtil.Run(() =>
            {
                // Kept so the finally block can restore it after the admin form has switched
                // Config to the in-memory DAO.
                GebaerdenDaoInterface demo = Config.Instance.getGebaerdenDao();
                HashSet<string> shown = new HashSet<string>();
                try
                {
                    TestUtil.RunMain(new[] { "admin" }, admin =>
                    {
                        TestUtil.Get<RadioButton>(admin, "radioinMemory").Checked = true;
                        TestUtil.Click(admin, "cmdLoadgebaerden");
                        Assert.Equal("3", TestUtil.Get<TextBox>(admin, "txtCount").Text);
                        for (int i = 0; i < 40; i++)
                        {
                            TestUtil.Click(admin, "cmd1");
                            shown.Add(TestUtil.Get<Label>(admin, "label1").Text);
                        }
                    });
                }
                finally
                {
                    Config.Instance.setGebaerdenDao(demo);
                }
                // The set is filled inside the form run, but it is compared only after RunMain has
                // returned.
                Assert.Equal(new HashSet<string> { "eins", "zwei", "drei" }, shown);
            });
        }

        [Fact]
        public void XmlWrittenWithItsImagesIsFoundByTheXmlDao()
        {
            TestUtil.Run(() =>
            {
                GebaerdenDaoInterface demo = Config.Instance.getGebaerdenDao();
                foreach (Gebaerde g in Config.Instance.getGebaerden())
                    if (g.getTitle() == "Hund" || g.getTitle() == "Katze")
                        GebaerdenUtils.writeXml(GebaerdenUtils.getXMLExportGeaberde(g));
                // The exported file must embed the first photo itself, not only its file name.
                Assert.Contains("<Photo1Image>", File.ReadAllText(Config.Instance.getXmlPath() + "Hund.xml"));

                List<string> found = new List<string>();
                try
                {
                    TestUtil.RunMain(new[] { "admin" }, admin =>
                    {
                        TestUtil.Get<RadioButton>(admin, "radioXML").Checked = true;
                        TestUtil.Click(admin, "cmdLoadgebaerden");
                        Assert.Equal("2", TestUtil.Get<TextBox>(admin, "txtCount").Text);
                        foreach (Gebaerde g in Config.Instance.getGebaerdenDao().getAllGebaerden().Values)
                        {
                            found.Add(g.getTitle());
                            // The XML source returns GebaerdeXMLExport objects, which carry the
                            // image data read back from the file.
                            Assert.NotNull(((GebaerdeXMLExport)g).getPhoto1Image());
                            Assert.Equal(new[] { "Tiere" }, g.Categories.ToArray());
                        }
                    });
                }
                finally
                {
                    Config.Instance.setGebaerdenDao(demo);
                }
                // Sorted because the order of the dictionary's values is not part of what is
                // tested.
                found.Sort();
                Assert.Equal(new[] { "Hund", "Katze" }, found);
            });
        }

        [Fact]
        public void MdbDaoLoadsTheDatabaseStoresTheSymbolsAndExportsOneXmlPerSign()
        {
            TestUtil.Run(() =>
            {
                GebaerdenDaoInterface demo = Config.Instance.getGebaerdenDao();
                string xmlPath = Config.Instance.getXmlPath();
                // Emptied first so that the three files counted after the export can only come
                // from this test.
                foreach (string file in Directory.GetFiles(xmlPath, "*.xml")) File.Delete(file);
                // Rows of our own, through the program's DAOs: Katze in two categories, Tiger in none.
                var rows = new Dictionary<string, string[]> { { "Katze", new[] { "Haustiere", "Tiere" } }, { "Kuh", new[] { "Tiere" } }, { "Tiger", new string[0] } };
                GebaerdenMdbDao mdb = new GebaerdenMdbDao();
                foreach (var row in rows)
                {
                    Gebaerde g = new Gebaerde();
                    g.setTitle(row.Key);
                    g.setSymbolImageName(row.Key + ".jpg");
                    g.setPhoto1ImageName(row.Key + ".jpg");
                    // An empty name stands for a sign without a second photo.
                    g.setPhoto2ImageName("");
                    g.setSoundFileName(row.Key + ".wav");
                    mdb.save(g);
                    foreach (string category in row.Value) new CategoryMdbDao().addCategory(g, category);
                }
                try
                {
                    TestUtil.RunMain(new[] { "admin" }, admin =>
                    {
                        TestUtil.Get<RadioButton>(admin, "radioMdb").Checked = true;
                        TestUtil.Click(admin, "cmdLoadgebaerden");
                        // A count of exactly 3 shows that the database holds only the rows written
                        // above.
                        Assert.Equal("3", TestUtil.Get<TextBox>(admin, "txtCount").Text);
                        foreach (Gebaerde g in TestUtil.Get<Dictionary<long, Gebaerde>>(admin, "gebaerden").Values)
                            Assert.Equal(rows[g.getTitle()], g.getCategories().Cast<string>().OrderBy(c => c));
                        TestUtil.Click(admin, "cmd1");
                        Assert.Contains(TestUtil.Get<Label>(admin, "label1").Text, rows.Keys);

                        TestUtil.Click(admin, "button1");
                        // Reads the database file directly through SQLite, bypassing the program's
                        // DAOs, to check what button1 wrote.
                        using (SqliteConnection db = new SqliteConnection("Data Source=" + Config.Instance.getMdbPath()))
                        {
                            db.Open();
                            using (SqliteDataReader reader = new SqliteCommand("SELECT logo, symbolImage FROM karte", db).ExecuteReader())
                                while (reader.Read())
                                    Assert.Equal(File.ReadAllBytes(Config.Instance.getSymbolPath() + reader["logo"]), (byte[])reader["symbolImage"]);
                        }

                        // Modal collects the texts of the message boxes that the click opens; the
                        // export must show exactly one, "ready".
                        Assert.Equal(new[] { "ready" }, TestUtil.Modal(() => TestUtil.Click(admin, "cmdxml")));
                        Assert.Equal(3, Directory.GetFiles(xmlPath, "*.xml").Length);
                        TestUtil.Get<RadioButton>(admin, "radioXML").Checked = true;
                        TestUtil.Click(admin, "cmdLoadgebaerden");
                        // rows.Keys lists Katze, Kuh and Tiger, which is also the alphabetical
                        // order the loaded titles are sorted into.
                        Assert.Equal(rows.Keys, Config.Instance.getGebaerdenDao().getAllGebaerden().Values.Select(g => g.getTitle()).OrderBy(t => t));
                    });
                }
                finally
                {
                    Config.Instance.setGebaerdenDao(demo);
                    // Removes the exported files so that the XML folder is empty again for other
                    // tests.
                    foreach (string file in Directory.GetFiles(xmlPath, "*.xml")) File.Delete(file);
                }
            });
        }
    }
}
