/*
 * Runs the Mdb DAOs and Config against the shipped database. The tests check that ids are not
 * reused after a delete, that category and "all" listings work, that saving the same profile twice
 * keeps one row, that the backend path falls back when the data folder is empty, and that the
 * first start shows the guide. Each test deletes or restores what it changed, so the database and
 * Config are left as they were found.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Gebaerdenschule.Data;
using Gebaerdenschule.Data.Dao;
using Xunit;

namespace Gebaerdenschule.Tests
{
    /// <summary>
    /// The database that ships with the full version (built from src/Data/gebaerdenkartei_be.sql).
    /// </summary>
    public class DatabaseTests
    {
        [Fact]
        public void NewProfileOrSignNeverTakesADeletedOnesId()
        {
            TestUtil.Run(() =>
            {
                UserMdbDao users = new UserMdbDao();
                User ben = new User("Ben");
                users.save(ben);
                long benId = ben.getId();
                users.delete(ben);
                User clara = new User("Clara");
                users.save(clara);
                long claraId = clara.getId();
                users.delete(clara);
                Assert.True(benId > 0);
                Assert.NotEqual(benId, claraId);

                GebaerdenMdbDao signs = new GebaerdenMdbDao();
                Gebaerde maus = new Gebaerde();
                maus.setTitle("Maus");
                signs.save(maus);
                long mausId = maus.getId();
                signs.delete(maus);
                Gebaerde katze = new Gebaerde();
                katze.setTitle("Katze");
                signs.save(katze);
                long katzeId = katze.getId();
                signs.delete(katze);
                Assert.True(mausId > 0);
                Assert.NotEqual(mausId, katzeId);
            });
        }

        [Fact]
        public void SignsOfACategoryAndTheAllIndexAreListed()
        {
            TestUtil.Run(() =>
            {
                GebaerdenMdbDao signs = new GebaerdenMdbDao();
                CategoryMdbDao categories = new CategoryMdbDao();
                Gebaerde maus = new Gebaerde();
                maus.setTitle("Maus");
                signs.save(maus);
                categories.addCategory(maus, "Nager");
                try
                {
                    // The category query is checked inside try, so the category link and the sign
                    // are removed even when the assertion fails.
                    Assert.Equal(new[] { "Maus" }, signs.getGebaerdenByKategorie("Nager").Cast<Gebaerde>().Select(g => g.getTitle()));
                }
                finally
                {
                    // The sign's category link is removed before the sign itself is deleted.
                    categories.removeCategory(maus, "Nager");
                    signs.delete(maus);
                }
                // Runs after the cleanup, when the index of type All must list as many signs as
                // Config holds.
                Assert.Equal(Config.Instance.getGebaerden().Count, signs.getIndex(GebaerdenIndex.IndexTypes.All, "all").Gebaerden.Count);
            });
        }

        [Fact]
        public void ProfileWithAPictureIsStoredOnce()
        {
            TestUtil.Run(() =>
            {
                UserMdbDao users = new UserMdbDao();
                User anna = new User("Anna");
                anna.Bild = "Anna.jpg";
                users.save(anna);
                // The second save of the same object must update the existing row rather than add
                // another one.
                users.save(anna);
                int stored = users.getAllUser().Cast<User>().Count(u => u.Name == "Anna");
                // Deleted before the assertion, so a failing count still leaves no profile behind.
                users.delete(anna);
                Assert.Equal(1, stored);
            });
        }

        [Fact]
        public void WithoutABackendInTheDataFolderTheLastFallbackFolderIsNamed()
        {
            TestUtil.Run(() =>
            {
                // A data folder without a backend file, which forces Config to its fallbacks.
                Config.Instance.setDataPath(Path.GetTempPath() + "gebaerdenschule-leer" + Path.DirectorySeparatorChar);
                // The last fallback is five levels above the program's folder, in daten. Both
                // sides go through GetFullPath so that the ".." segments are resolved before
                // comparing.
                string last = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "..", "..", "..", "..", "..", "daten", "gebaerdenkartei_be.mdb");
                Assert.Equal(Path.GetFullPath(last), Path.GetFullPath(Config.Instance.getMdbPath()));
            });
        }

        [Fact]
        public void FirstStartShowsTheGuide()
        {
            TestUtil.Run(() =>
            {
                // The full version's settings DAO, as Config makes it with the demo flag off.
                FieldInfo dao = typeof(Config).GetField("configDao", BindingFlags.Instance | BindingFlags.NonPublic);
                object demo = dao.GetValue(Config.Instance);
                dao.SetValue(Config.Instance, new ConfigMdbDao());
                try
                {
                    TestUtil.Start();
                    // Lets queued window messages run so that the guide can be shown before its
                    // visibility is checked.
                    Application.DoEvents();
                    Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is FirstStartForm && f.Visible);
                }
                finally
                {
                    dao.SetValue(Config.Instance, demo);
                }
            });
        }
    }
}
