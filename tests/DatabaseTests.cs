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
        public void FirstStartShowsTheGuide()
        {
            TestUtil.Run(() =>
            {
                // The full version's settings DAO, as Config makes it with the demo flag off.
                FieldInfo dao = typeof(Config).GetField("configMdbDao", BindingFlags.Instance | BindingFlags.NonPublic);
                object demo = dao.GetValue(Config.Instance);
                dao.SetValue(Config.Instance, new ConfigMdbDao());
                try
                {
                    TestUtil.Start();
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
