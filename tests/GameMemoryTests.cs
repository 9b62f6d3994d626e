/*
 * Checks the memory game, in which three pictures are paired with the three symbols of the same
 * signs. The tests click the numbered controls and read private fields through TestUtil.Get. The
 * helper match finds a picture's symbol by comparing the signs the two controls hold, so the tests
 * work for any order the pictures and symbols are placed in. One test covers selection, wrong
 * pairs and the end of a round. The other turns on covered mode in the options and checks that a
 * wrong pair stays uncovered until the next click.
 */
using System.Windows.Forms;
using Gebaerdenschule.Data;
using Gebaerdenschule.Games;
using Gebaerdenschule.Games.Memory;
using Gebaerdenschule.UiComponents;
using Xunit;

namespace Gebaerdenschule.Tests
{
    public class GameMemoryTests
    {
        private static GameMemoryForm open()
        {
            TestUtil.Click(TestUtil.Start(), "cmdMemory");
            foreach (Form f in Application.OpenForms)
                if (f is GameMemoryForm) return (GameMemoryForm)f;
            return null;
        }

        private static GebaerdenBild bild(GameMemory game, int n)
        {
            return TestUtil.Get<GebaerdenBild>(game, "gebaerdenBild" + n);
        }

        private static GebaerdenSymbol symbol(GameMemory game, int n)
        {
            return TestUtil.Get<GebaerdenSymbol>(game, "gebaerdenSymbol" + n);
        }

        /// <summary>
        /// Position (1 to 3) of the symbol that belongs to picture n.
        /// </summary>
        private static int match(GameMemory game, int n)
        {
            // Compares the sign objects by reference with ==, and returns 0 when no symbol holds
            // picture n's sign.
            for (int s = 1; s <= 3; s++)
                if (symbol(game, s).getGebaerde() == bild(game, n).getGebaerde()) return s;
            return 0;
        }

        /// <summary>
        /// Clicks go to the inner image controls, "img1" for pictures and "imgSymbol" for symbols.
        /// </summary>
        private static void clickBild(GameMemory game, int n) { TestUtil.Click(bild(game, n), "img1"); }

        private static void clickSymbol(GameMemory game, int n) { TestUtil.Click(symbol(game, n), "imgSymbol"); }

        [Fact]
        public void MatchesHideThePairAndThreeMatchesPrepareTheNextRound()
        {
            TestUtil.Run(() =>
            {
                GameMemory game = TestUtil.Get<GameMemory>(open(), "gameMemory1");
                // Opening the game starts a round at once, so no next round is prepared yet.
                Assert.False(TestUtil.Get<bool>(game, "gamePrepared"));

                // A wrong pair is unselected and stays; a second click on a picture unselects it.
                clickBild(game, 1);
                Assert.True(bild(game, 1).isSelected());
                clickBild(game, 1);
                Assert.False(bild(game, 1).isSelected());
                clickBild(game, 1);
                // match % 3 + 1 picks another symbol: if picture 1 belongs to symbol 3, symbol 1
                // is clicked.
                clickSymbol(game, match(game, 1) % 3 + 1);
                // A wrong pair clears both selections and leaves the picture visible.
                Assert.False(bild(game, 1).isSelected());
                Assert.False(symbol(game, match(game, 1) % 3 + 1).isSelected());
                Assert.True(bild(game, 1).Visible);

                for (int n = 1; n <= 3; n++)
                {
                    int s = match(game, n);
                    // The symbol is clicked first and the picture second, the reverse of the wrong
                    // pair above, and this order also counts as a match.
                    clickSymbol(game, s);
                    clickBild(game, n);
                    Assert.False(bild(game, n).Visible);
                    Assert.False(symbol(game, s).Visible);
                    Assert.True(TestUtil.Get<CorrectAnswerForm>(game, "correctAnswerForm").Visible);
                }
                // After the third match the next round is prepared but not yet started.
                Assert.True(TestUtil.Get<bool>(game, "gamePrepared"));
                // A click on the game itself starts the prepared round, which shows all six
                // controls again.
                TestUtil.ClickOn(game);
                Assert.False(TestUtil.Get<bool>(game, "gamePrepared"));
                for (int n = 1; n <= 3; n++) Assert.True(bild(game, n).Visible && symbol(game, n).Visible);
            });
        }

        [Fact]
        public void CoveredModeFromTheOptionsKeepsAWrongPairOpenUntilTheNextClick()
        {
            TestUtil.Run(() =>
            {
                GameMemoryForm form = open();
                GameMemory game = TestUtil.Get<GameMemory>(form, "gameMemory1");
                TestUtil.Modal(() => TestUtil.Click(form, "menuItemGameOptions"), f =>
                {
                    TestUtil.Get<CheckBox>(f, "checkCoveredMode").Checked = true;
                    // The preview is set to zero seconds; the test then prepares and starts the
                    // round itself and expects every card covered.
                    TestUtil.Get<NumericUpDown>(f, "numericNumberOfPreviewSeconds").Value = 0;
                    TestUtil.Click(f, "cmdOK");
                });
                Assert.True(game.CoveredMode);
                game.prepareNextRound();
                game.startNextRound();
                for (int n = 1; n <= 3; n++)
                    Assert.True(TestUtil.Get<bool>(bild(game, n), "covered") && TestUtil.Get<bool>(symbol(game, n), "covered"));

                int wrong = match(game, 1) % 3 + 1;
                clickBild(game, 1);
                clickSymbol(game, wrong);
                // In covered mode a wrong pair sets wrongMode and leaves both cards uncovered.
                Assert.True(TestUtil.Get<bool>(game, "wrongMode"));
                Assert.False(TestUtil.Get<bool>(bild(game, 1), "covered"));
                Assert.False(TestUtil.Get<bool>(symbol(game, wrong), "covered"));

                // The next click on the game covers the wrong pair again.
                TestUtil.ClickOn(game);
                Assert.True(TestUtil.Get<bool>(bild(game, 1), "covered"));
                Assert.True(TestUtil.Get<bool>(symbol(game, wrong), "covered"));
            });
        }
    }
}
