/*
 * Checks the gesture game, which shows a sign's symbol beside its covered photo. The first test
 * starts the game from the start form and plays twenty rounds, clicking the photo twice in each:
 * once to uncover it and once to move on. It collects the drawn signs to see that the rounds vary.
 * The second test builds the form directly with an empty sign set and checks the message it shows
 * and that no sign is placed.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Gebaerdenschule.Data;
using Gebaerdenschule.Games;
using Gebaerdenschule.Games.Gesture;
using Gebaerdenschule.UiComponents;
using Xunit;

namespace Gebaerdenschule.Tests
{
    public class GameGestureTests
    {
        /// <summary>
        /// Only looks up an already open GameGestureForm; the tests do the start click themselves.
        /// </summary>
        private static GameGestureForm openGame()
        {
            foreach (Form f in Application.OpenForms)
                if (f is GameGestureForm) return (GameGestureForm)f;
            return null;
        }

        [Fact]
        public void TileShowsSymbolWithCoveredPhotoAndClicksUncoverThenDrawNext()
        {
            TestUtil.Run(() =>
            {
                TestUtil.Click(TestUtil.Start(), "cmdGameGesture");
                GameGestureForm game = openGame();
                Assert.NotNull(game);
                ArrayList set = Config.Instance.getUser().getUserGebaerden();
                // The game uses the same ArrayList instance as the user's sign set.
                Assert.Same(set, ((GameInterface)game).getGebaerden());
                GebaerdenSymbol symbol = TestUtil.Get<GebaerdenSymbol>(game, "gebaerdenSymbol1");
                GebaerdenBild photo = TestUtil.Get<GebaerdenBild>(game, "gebaerdenBild1");

                HashSet<Gebaerde> drawn = new HashSet<Gebaerde>();
                for (int round = 0; round < 20; round++)
                {
                    // Each round's sign comes from the user's set, and the symbol and the photo
                    // hold the same sign.
                    Assert.Contains(symbol.getGebaerde(), set.ToArray());
                    Assert.Same(symbol.getGebaerde(), photo.getGebaerde());
                    Assert.True(TestUtil.Get<bool>(photo, "covered"));
                    drawn.Add(symbol.getGebaerde());

                    TestUtil.Click(game, "gebaerdenBild1");
                    Assert.False(TestUtil.Get<bool>(photo, "covered"));
                    // The second click on the uncovered photo draws the next round, which the next
                    // pass of the loop finds covered again.
                    TestUtil.Click(game, "gebaerdenBild1");
                }
                // Each round draws anew from the ten demo signs.
                Assert.True(drawn.Count > 1);
            });
        }

        [Fact]
        public void EmptySetShowsMessageAndNoRound()
        {
            TestUtil.Run(() =>
            {
                TestUtil.Start();
                GameInterface game = new GameGestureForm();
                // Modal returns the texts of the message boxes caught while setGebaerden runs with
                // the empty list.
                List<string> messages = TestUtil.Modal(() => game.setGebaerden(new ArrayList()));
                // loadGame after the rejected set still leaves both controls without a sign.
                game.loadGame();

                Assert.Equal(new[] { "Es stehen nicht genug unterschiedliche Gebärden zur Verfügung" }, messages);
                Assert.Null(TestUtil.Get<GebaerdenSymbol>(game, "gebaerdenSymbol1").getGebaerde());
                Assert.Null(TestUtil.Get<GebaerdenBild>(game, "gebaerdenBild1").getGebaerde());
            });
        }
    }
}
