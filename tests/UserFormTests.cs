/*
 * Drives the user-profile dialog and the text input dialog inside TestUtil.Run and TestUtil.Modal.
 * Profile names are read from the dialog's selection combo box, and the preview title from the
 * visible PreviewForm's centered text. The first test changes Config's current user and resets it
 * in a finally block, so later tests do not start logged in. The second test swaps the form's
 * profile DAO by reflection to go through the database.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Gebaerdenschule.Data;
using Gebaerdenschule.UiComponents;
using Gebaerdenschule.UiComponents.input;
using Xunit;

namespace Gebaerdenschule.Tests
{
    public class UserFormTests
    {
        private static List<string> profiles(Form userForm)
        {
            List<string> names = new List<string>();
            // Items are cast to string, so the combo box must hold plain names.
            foreach (object o in TestUtil.Get<ComboBox>(userForm, "komUserSelect").Items) names.Add((string)o);
            return names;
        }

        private static string previewTitle()
        {
            // Returns the title of the first visible preview window, or null when none is shown.
            foreach (Form f in Application.OpenForms)
                if (f is PreviewForm && f.Visible)
                    return TestUtil.Get<CenteredText>(TestUtil.Get<GebaerdenUIElement>(f, "gebaerdenUIElement1"), "centeredText1").Text;
            return null;
        }

        [Fact]
        public void NewProfileIsListedOnceRenamedGetsItsSignsAndIsDeleted()
        {
            TestUtil.Run(() =>
            {
                StartScreen screen = TestUtil.Start();
                List<Gebaerde> moved = new List<Gebaerde>();
                try
                {
                    TestUtil.Modal(() => TestUtil.Click(screen, "cmdUser"), f =>
                    {
                        // Before a profile is added, only the default entry is listed.
                        Assert.Equal(new[] { "Kein Nutzer" }, profiles(f));
                        TestUtil.Click(f, "cmdNeu");
                        Assert.Equal(new[] { "Kein Nutzer", "Neuer Nutzer" }, profiles(f));

                        TextBox name = TestUtil.Get<TextBox>(f, "txtUserName");
                        name.Text = "Anna";
                        // Leaving the name box is raised directly through OnLeave, since no focus
                        // change happens here. The new name must replace the placeholder entry,
                        // not be added as a second one.
                        typeof(Control).GetMethod("OnLeave", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(name, new object[] { System.EventArgs.Empty });
                        Assert.Equal(new[] { "Kein Nutzer", "Anna" }, profiles(f));

                        GebaerdenSelector selector = TestUtil.Get<GebaerdenSelector>(f, "gebaerdenSelector1");
                        GebaerdenSelectorSingle single = TestUtil.Get<GebaerdenSelectorSingle>(selector, "gebaerdenSelectorSingle1");
                        ListBox available = TestUtil.Get<ListBox>(single, "listAvailableGebaerden");
                        // Marks index 0, then index 1, of the available list and moves each with
                        // cmdLeft. Each sign is recorded before it is moved, so moved holds the
                        // expected profile signs in order.
                        for (int i = 0; i < 2; i++)
                        {
                            available.SelectedIndex = i;
                            moved.Add(single.CurrentGebaerde);
                            TestUtil.Click(selector, "cmdLeft");
                        }

                        // The preview opens with the marked sign and the same window follows the
                        // next mark.
                        TestUtil.Click(selector, "cmdPreview");
                        // The preview opens with the last marked sign, moved[1].
                        Assert.Equal(moved[1].getTitle(), previewTitle());
                        PreviewForm preview = TestUtil.Get<PreviewForm>(Config.Instance, "previewForm");
                        // Marking another sign while the preview is open updates the same window;
                        // a second click on cmdPreview keeps the window Config holds.
                        available.SelectedIndex = 4;
                        Assert.Equal(single.CurrentGebaerde.getTitle(), previewTitle());
                        TestUtil.Click(selector, "cmdPreview");
                        Assert.Same(preview, TestUtil.Get<PreviewForm>(Config.Instance, "previewForm"));
                        Config.Instance.hidePreview();

                        TestUtil.Click(f, "cmdLogin");
                    });
                    User anna = Config.Instance.getUser();
                    Assert.Equal("Anna", anna.Name);
                    // The user's sign collection is converted to a typed list, so order and
                    // content are compared with the recorded signs.
                    Assert.Equal(moved, new List<Gebaerde>((Gebaerde[])anna.getUserGebaerden().ToArray(typeof(Gebaerde))));

                    TestUtil.Modal(() => TestUtil.Click(screen, "cmdUser"), f =>
                    {
                        Assert.Equal("Anna", TestUtil.Get<TextBox>(f, "txtUserName").Text);
                        // The delete confirmation is answered Yes through a nested Modal; the
                        // outer timer stays stopped while this handler runs.
                        List<string> question = TestUtil.Modal(() => TestUtil.Click(f, "cmdDelete"), null, DialogResult.Yes);
                        Assert.Equal(new[] { "Soll der Nutzer Anna wirklich gelöscht werden?" }, question);
                        Assert.Equal(new[] { "Kein Nutzer" }, profiles(f));
                        TestUtil.Click(f, "cmdLogin");
                    });
                    // After the logged-in profile is deleted and login is clicked again, Config's
                    // user is its default user object.
                    Assert.Same(Config.Instance.getDefaultUser(), Config.Instance.getUser());
                }
                finally
                {
                    // Resets the user even when an assertion fails.
                    Config.Instance.setUser(null);
                }
            });
        }

        [Fact]
        public void WithTheDatabaseANewProfileShowsItsSignsWhenChosenAgain()
        {
            TestUtil.Run(() =>
            {
                StartScreen screen = TestUtil.Start();
                Gebaerde added = null;
                object[] shown = null;
                TestUtil.Modal(() => TestUtil.Click(screen, "cmdUser"), f =>
                {
                    // The full version's profile DAO, as the form makes it with the demo flag off:
                    // it reads the profiles from the database as new objects.
                    typeof(UserForm).GetField("userDao", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(f, new UserMdbDao());
                    TestUtil.Click(f, "cmdNeu");
                    GebaerdenSelector selector = TestUtil.Get<GebaerdenSelector>(f, "gebaerdenSelector1");
                    GebaerdenSelectorSingle single = TestUtil.Get<GebaerdenSelectorSingle>(selector, "gebaerdenSelectorSingle1");
                    TestUtil.Get<ListBox>(single, "listAvailableGebaerden").SelectedIndex = 0;
                    added = single.CurrentGebaerde;
                    TestUtil.Click(selector, "cmdLeft");

                    ComboBox select = TestUtil.Get<ComboBox>(f, "komUserSelect");
                    // Switching to the first entry and back reloads the new profile through the
                    // database DAO. The shown list therefore shows what was stored, not only what
                    // the form kept.
                    select.SelectedIndex = 0;
                    select.SelectedIndex = select.Items.IndexOf("Neuer Nutzer");
                    shown = selector.getSelectedGebaerden().ToArray();
                    f.Close();
                });
                // The reloaded profile must list exactly the one added sign.
                Assert.Equal(new object[] { added }, shown);
            });
        }

        [Fact]
        public void InputInPasswordModeMasksAndReturnsTheTypedText()
        {
            TestUtil.Run(() =>
            {
                string typed = null;
                // getInput blocks in its dialog; the handler fills the box and clicks OK, and the
                // entered text becomes the return value.
                TestUtil.Modal(() => typed = Input.getInput("Bitte das Passwort eingeben", true), f =>
                {
                    Assert.Equal("Bitte das Passwort eingeben", TestUtil.Get<Label>(f, "lblText").Text);
                    TextBox text = TestUtil.Get<TextBox>(f, "txtInput");
                    // Password mode must mask input with the system password character.
                    Assert.True(text.UseSystemPasswordChar);
                    text.Text = "geheim";
                    TestUtil.Click(f, "cmdOK");
                });
                Assert.Equal("geheim", typed);
            });
        }
    }
}
