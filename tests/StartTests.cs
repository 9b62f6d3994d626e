/*
 * Checks the program's start path and the start form's controls. Each test runs its body through
 * TestUtil.Run, so it starts with no open forms and they are all disposed afterwards. One test
 * runs Program.Main itself and inspects its first visible window from a timer. The others build
 * the start form with TestUtil.Start, click controls by field name and answer dialogs with
 * TestUtil.Modal. The start form is expected to hide while a child window is open and to reappear
 * when that window closes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Gebaerdenschule.Data;
using Gebaerdenschule.Games.Allocate;
using Gebaerdenschule.Games.Gesture;
using Gebaerdenschule.Games.Memory;
using Gebaerdenschule.Reports;
using Xunit;

namespace Gebaerdenschule.Tests
{
    public class StartTests
    {
        [Fact]
        public void ProgramShowsSplashThenStartFormWithTheDemoSigns()
        {
            TestUtil.Run(() =>
            {
                bool splashSeen = false;
                List<string> titles = new List<string>();
                TestUtil.RunMain(new string[0], f =>
                {
                    // The splash screen counts only if it is still among the open forms but hidden
                    // by the time the start form is shown.
                    foreach (Form open in Application.OpenForms)
                        splashSeen |= open is SplashScreen && !open.Visible;
                    // The titles are read inside the callback, while Main is still running, so
                    // they come from the data Main loaded.
                    foreach (Gebaerde g in Config.Instance.getGebaerden()) titles.Add(g.getTitle());
                    Assert.Equal("Meine Gebärdenschule 1.0 RC Demo", f.Text);
                    // Datei > Beenden ends the program: Main returns.
                    TestUtil.Click(f, "beendenToolStripMenuItem");
                });
                Assert.True(splashSeen);
                // Only requires these ten titles to be present; further signs and their order are
                // not checked.
                foreach (string t in new[] { "Affe", "Biene", "Elefant", "Fisch", "Hund", "Kaninchen", "Katze", "Kuh", "Pferd", "Tiger" })
                    Assert.Contains(t, titles);
            });
        }

        [Fact]
        public void EachTileOpensItsWindowAndClosingItShowsTheStartFormAgain()
        {
            TestUtil.Run(() =>
            {
                StartScreen screen = TestUtil.Start();
                Form startForm = screen.FindForm();
                // Maps each start-screen tile field to the window type it must open. find matches
                // by exact type, so each click is checked by type, not by instance.
                var tiles = new Dictionary<string, Type>
                {
                    { "cmdView", typeof(ViewForm) }, { "cmdPrint", typeof(ReportFormV2) },
                    { "cmdEdit", typeof(EditForm) }, { "cmdAllocate", typeof(GameAllocateForm) },
                    { "cmdMemory", typeof(GameMemoryForm) }, { "cmdGameGesture", typeof(GameGestureForm) },
                };
                foreach (var tile in tiles)
                {
                    TestUtil.Click(screen, tile.Key);
                    Form opened = find(tile.Value);
                    Assert.True(opened != null && opened.Visible, tile.Key);
                    Assert.False(startForm.Visible, tile.Key);
                    // Closing the child must show the start form again before the next tile is
                    // clicked, so every iteration starts from a visible start form.
                    opened.Close();
                    Assert.True(startForm.Visible, tile.Key);
                }

                // Meine Gebärden is a dialog over the start screen.
                Type shown = null;
                // The dialog's type is recorded and the dialog is closed from the handler, because
                // the click only returns once the dialog is gone.
                TestUtil.Modal(() => TestUtil.Click(screen, "cmdUser"), f => { shown = f.GetType(); f.Close(); });
                Assert.Equal(typeof(UserForm), shown);
                Assert.True(startForm.Visible);

                // Sets stays behind the demo gate.
                List<string> messages = TestUtil.Modal(() => TestUtil.Click(screen, "cmdSets"));
                Assert.Equal(new[] { "Diese Funktion ist in der Demo-Version leider nicht verfügbar." }, messages);
                // The gated tile may only show the message; no set window may remain open.
                Assert.Null(find(typeof(Sets.SetForm)));
            });
        }

        /// <summary>
        /// Compares the exact runtime type, so subclasses do not match; returns null when no such
        /// window is open.
        /// </summary>
        private static Form find(Type type)
        {
            foreach (Form f in Application.OpenForms)
                if (f.GetType() == type) return f;
            return null;
        }

        [Fact]
        public void InfoOpensFromMenuAndLabelAndHandbuchIsReportedMissing()
        {
            TestUtil.Run(() =>
            {
                StartScreen screen = TestUtil.Start();
                List<string> versions = new List<string>();
                Action<Form> readInfo = f =>
                {
                    versions.Add(TestUtil.Get<Label>(f, "lblVersion").Text);
                    TestUtil.Click(f, "cmdOK");
                };
                TestUtil.Modal(() => TestUtil.Click(screen.FindForm(), "infoToolStripMenuItem"), readInfo);
                TestUtil.Modal(() => TestUtil.Click(screen, "lblInfo"), readInfo);
                // Both the menu item and the label must open the info dialog with the same version
                // text.
                Assert.Equal(new[] { "Version 1.0 RC Demo", "Version 1.0 RC Demo" }, versions);

                // Precondition for the next assertion: the copied data folder holds no
                // Handbuch.pdf. The data path ends in a separator, so plain concatenation forms
                // the file path.
                Assert.False(File.Exists(Config.Instance.getDataPath() + "Handbuch.pdf"));
                Assert.Equal(new[] { "Das Handbuch ist nicht verfügbar" }, TestUtil.Modal(() => TestUtil.Click(screen, "pictureHandbuch")));
            });
        }

        [Fact]
        public void FirstStartWithoutStartSetOffersOnlyTheEmptyStart()
        {
            TestUtil.Run(() =>
            {
                Form startForm = TestUtil.Start().FindForm();
                // Showing the first-start window hides the start form. With no start set in the
                // data, the start-set option is disabled and the empty start is preselected.
                FirstStartForm first = new FirstStartForm((StartForm)startForm);
                first.Show();
                Assert.False(startForm.Visible);
                Assert.False(TestUtil.Get<RadioButton>(first, "radioStartSet").Enabled);
                Assert.True(TestUtil.Get<RadioButton>(first, "radioStartEmpty").Checked);
                TestUtil.Click(first, "cmdOK");
                // OK disposes the first-start window and shows the start form again.
                Assert.True(first.IsDisposed);
                Assert.True(startForm.Visible);
            });
        }
    }
}
