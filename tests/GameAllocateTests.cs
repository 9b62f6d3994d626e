/*
 * Drives the allocate game from the start screen and checks its rounds, its options dialog and its
 * sign selection. Each test runs inside TestUtil.Run, opens the game with open() and pushes
 * clicks, keys and modal dialog actions through TestUtil helpers. After each step it reads private
 * fields and controls through TestUtil.Get and asserts on them. Picture n is the control named
 * "gebaerdenBild" + n, so the helpers bild and click address pictures by number.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Gebaerdenschule.Data;
using Gebaerdenschule.Games;
using Gebaerdenschule.Games.Allocate;
using Gebaerdenschule.UiComponents;
using Xunit;

namespace Gebaerdenschule.Tests
{
    public class GameAllocateTests
    {
        /// <summary>
        /// Clicks the start form's allocate button and returns the first GameAllocateForm then
        /// open, or null when there is none.
        /// </summary>
        private static GameAllocateForm open()
        {
            TestUtil.Click(TestUtil.Start(), "cmdAllocate");
            foreach (Form f in Application.OpenForms)
                if (f is GameAllocateForm) return (GameAllocateForm)f;
            return null;
        }

        /// <summary>
        /// Pictures are numbered from 1, which matches the loops over 1 to 3 and 1 to 5 below.
        /// </summary>
        private static GebaerdenBild bild(GameAllocate game, int n)
        {
            return TestUtil.Get<GebaerdenBild>(game, "gebaerdenBild" + n);
        }

        /// <summary>
        /// The click goes to the inner "img1" control of the picture, not to the GebaerdenBild
        /// itself.
        /// </summary>
        private static void click(GameAllocate game, int n)
        {
            TestUtil.Click(bild(game, n), "img1");
        }

        [Fact]
        public void RoundIsUncoveredByTheFirstClickAndOnlyTheRightAnswerEndsIt()
        {
            TestUtil.Run(() =>
            {
                GameAllocate game = TestUtil.Get<GameAllocate>(open(), "gameAllocate1");
                // Prepares a round directly, so the asserts below see the fresh covered state of a
                // new round.
                game.prepareNextRound();
                GebaerdenSymbol symbol = TestUtil.Get<GebaerdenSymbol>(game, "gebaerdenSymbol1");
                Gebaerde correct = TestUtil.Get<Gebaerde>(game, "correctGebaerde");
                // The symbol holds the same object as the game's correctGebaerde field.
                Assert.Same(correct, symbol.getGebaerde());
                for (int n = 1; n <= 3; n++) Assert.True(TestUtil.Get<bool>(bild(game, n), "covered"));
                Assert.True(TestUtil.Get<bool>(symbol, "covered"));

                // A first click on any picture, answer or not, uncovers all three pictures and
                // loads the symbol image.
                click(game, 1);
                for (int n = 1; n <= 3; n++) Assert.False(TestUtil.Get<bool>(bild(game, n), "covered"));
                Assert.NotNull(TestUtil.Get<PictureBox>(symbol, "imgSymbol").Image);

                // A click on the symbol plays the sound of the sign to find.
                string played = TestUtil.CaptureStderr(() => TestUtil.Click(symbol, "imgSymbol"));
                // CaptureStderr collects what the click writes to standard error, and the test
                // only requires that the sound file name appears somewhere in it.
                Assert.Contains(correct.getSoundFileName(), played);

                int right = TestUtil.Get<int>(game, "correctAnswer");
                // right % 3 + 1 is always another position in 1..3 (1 gives 2, 2 gives 3, 3 gives
                // 1), so this click is a wrong answer.
                click(game, right % 3 + 1);
                // After a wrong answer the correct sign is unchanged and gamePrepared stays false,
                // so the round goes on.
                Assert.Same(correct, TestUtil.Get<Gebaerde>(game, "correctGebaerde"));
                Assert.False(TestUtil.Get<bool>(game, "gamePrepared"));

                // The right answer shows the CorrectAnswerForm and prepares the next round at
                // once, which covers the pictures again.
                click(game, right);
                Assert.True(TestUtil.Get<CorrectAnswerForm>(game, "correctAnswerForm").Visible);
                Assert.True(TestUtil.Get<bool>(game, "gamePrepared"));
                Assert.True(TestUtil.Get<bool>(bild(game, 1), "covered"));
            });
        }

        [Fact]
        public void OptionsSetKeyboardModeAndFivePictures()
        {
            TestUtil.Run(() =>
            {
                GameAllocateForm form = open();
                GameAllocate game = TestUtil.Get<GameAllocate>(form, "gameAllocate1");
                // Modal runs the click that opens the options dialog and hands the dialog to the
                // second action, which sets the values and confirms with OK.
                TestUtil.Modal(() => TestUtil.Click(form, "menuItemGameOptions"), f =>
                {
                    TestUtil.Get<NumericUpDown>(f, "numericNumberOfOptions").Value = 5;
                    TestUtil.Get<CheckBox>(f, "checkKeyboardMode").Checked = true;
                    TestUtil.Click(f, "cmdOK");
                });
                Assert.Equal(5, game.NumberOfOptions);
                List<Gebaerde> shown = new List<Gebaerde>();
                for (int n = 1; n <= 5; n++)
                {
                    Assert.True(bild(game, n).Visible);
                    // The five shown signs must all be different objects.
                    Assert.DoesNotContain(bild(game, n).getGebaerde(), shown);
                    shown.Add(bild(game, n).getGebaerde());
                }
                // Picture 6 exists as a control but stays hidden while five options are used.
                Assert.False(bild(game, 6).Visible);

                // Keyboard mode: the mark wraps with Left and Right, Enter answers.
                TextBox keys = TestUtil.Get<TextBox>(game, "txtKeyboardControl");
                // Starting the round puts the keyboard mark on picture 1.
                game.startNextRound();
                Assert.True(TestUtil.Get<bool>(bild(game, 1), "marked"));
                // Left from picture 1 wraps to picture 5, the last visible one, and not to picture
                // 6.
                TestUtil.Key(keys, Keys.Left);
                Assert.True(TestUtil.Get<bool>(bild(game, 5), "marked"));
                Assert.False(TestUtil.Get<bool>(bild(game, 1), "marked"));
                TestUtil.Key(keys, Keys.Right);
                Assert.True(TestUtil.Get<bool>(bild(game, 1), "marked"));
                // In keyboard mode a mouse click on the right picture does not end the round, so
                // gamePrepared stays false.
                click(game, TestUtil.Get<int>(game, "correctAnswer"));
                Assert.False(TestUtil.Get<bool>(game, "gamePrepared"));
                // With the mark still on picture 1, correctAnswer - 1 presses of Right reach the
                // right picture; for correctAnswer 4 that is three presses before Return answers.
                for (int n = 1; n < TestUtil.Get<int>(game, "correctAnswer"); n++) TestUtil.Key(keys, Keys.Right);
                TestUtil.Key(keys, Keys.Return);
                Assert.True(TestUtil.Get<bool>(game, "gamePrepared"));

                // The options show the game's values when opened again.
                TestUtil.Modal(() => TestUtil.Click(form, "menuItemGameOptions"), f =>
                {
                    // When opened again, the dialog is filled from the game's current value of 5.
                    Assert.Equal(5, TestUtil.Get<NumericUpDown>(f, "numericNumberOfOptions").Value);
                    TestUtil.Get<NumericUpDown>(f, "numericNumberOfOptions").Value = 2;
                    TestUtil.Click(f, "cmdCancel");
                });
                // Cancel discards the 2 typed in the dialog, so the game keeps 5.
                Assert.Equal(5, game.NumberOfOptions);
            });
        }

        [Fact]
        public void SelectionOkGivesTheGameTheChosenSignsAndCancelKeepsThem()
        {
            TestUtil.Run(() =>
            {
                GameAllocateForm form = open();
                GameAllocate game = TestUtil.Get<GameAllocate>(form, "gameAllocate1");
                // Records the signs in the order they are moved, to compare with the list the game
                // receives.
                ArrayList chosen = new ArrayList();
                TestUtil.Modal(() => TestUtil.Click(form, "gebärdenauswahlToolStripMenuItem"), f =>
                {
                    GebaerdenSelector selector = TestUtil.Get<GebaerdenSelector>(f, "gebaerdenSelector1");
                    GebaerdenSelectorSingle single = TestUtil.Get<GebaerdenSelectorSingle>(selector, "gebaerdenSelectorSingle1");
                    // Clears the chosen list first, so only the three picked signs end up in it.
                    TestUtil.Click(selector, "cmdRemoveAll");
                    for (int i = 0; i < 3; i++)
                    {
                        TestUtil.Get<ListBox>(single, "listAvailableGebaerden").SelectedIndex = i;
                        // CurrentGebaerde is read before cmdLeft moves the selected sign, so
                        // chosen holds the sign that is moved.
                        chosen.Add(single.CurrentGebaerde);
                        TestUtil.Click(selector, "cmdLeft");
                    }
                    TestUtil.Click(f, "cmdOK");
                });
                Assert.Equal(chosen, game.getGebaerden());
                // After OK the game draws its correct answer from the new selection.
                Assert.True(chosen.Contains(TestUtil.Get<Gebaerde>(game, "correctGebaerde")));

                TestUtil.Modal(() => TestUtil.Click(form, "gebärdenauswahlToolStripMenuItem"), f =>
                {
                    // Everything is removed and then cancelled, so the game's set must stay as the
                    // first OK left it.
                    TestUtil.Click(TestUtil.Get<GebaerdenSelector>(f, "gebaerdenSelector1"), "cmdRemoveAll");
                    TestUtil.Click(f, "cmdCancel");
                });
                Assert.Equal(chosen, game.getGebaerden());
            });
        }
    }
}
