using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Gebaerdenschule.Data;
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
                Assert.Equal(new HashSet<string> { "eins", "zwei", "drei" }, shown);
            });
        }

        [Fact]
        public void XmlWrittenWithItsImagesIsFoundByTheXmlDao()
        {
            TestUtil.Run(() =>
            {
                GebaerdenDaoInterface demo = Config.Instance.getGebaerdenDao();
                Directory.CreateDirectory(Config.Instance.getXmlPath());
                foreach (Gebaerde g in Config.Instance.getGebaerden())
                    if (g.getTitle() == "Hund" || g.getTitle() == "Katze")
                        GebaerdenUtils.writeXml(GebaerdenUtils.getXMLExportGeaberde(g));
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
                            Assert.NotNull(((GebaerdeXMLExport)g).getPhoto1Image());
                            Assert.Equal(new[] { "Tiere" }, g.Categories.ToArray());
                        }
                    });
                }
                finally
                {
                    Config.Instance.setGebaerdenDao(demo);
                }
                found.Sort();
                Assert.Equal(new[] { "Hund", "Katze" }, found);
            });
        }
    }
}
