using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Gebaerdenschule.Data;

namespace Gebaerdenschule.Games.Gesture
{
    /// <summary>
    /// Gebärden machen: the symbol of one sign is shown and its photo stays covered. The player
    /// makes the sign, a click uncovers the photo to check it, and the next click draws the next
    /// sign.
    /// </summary>
    public partial class GameGestureForm : Form, GameInterface
    {
        private ArrayList gebaerden;
        /// <summary>
        /// True while the photo of the current sign is covered; the next click uncovers it.
        /// </summary>
        private bool photoCovered = false;

        public GameGestureForm()
        {
            InitializeComponent();
            // The photo does not uncover itself on a click; component_click decides what a click
            // does.
            gebaerdenBild1.setActive(false);
            gebaerdenBild1.setHandCursor(true);
            gebaerdenSymbol1.setHandCursor(true);
            // The auto scaling at the end of InitializeComponent resizes the form before it scales
            // the symbol and the photo, so they are laid out again here.
            resize();
        }

        void GameInterface.loadGame()
        {
            Show();
        }

        void GameInterface.setGebaerden(ArrayList gebaerden)
        {
            this.gebaerden = gebaerden;
            nextRound();
        }

        ArrayList GameInterface.getGebaerden()
        {
            return gebaerden;
        }

        /// <summary>
        /// Draws one sign from the set. With no sign to draw the message is shown and the current
        /// round stays as it is.
        /// </summary>
        private void nextRound()
        {
            RandomGebaerdenManager randomManager = new RandomGebaerdenManager(gebaerden);
            List<Gebaerde> newGebaerden = randomManager.getGebaerden(1);
            if (newGebaerden == null)
            {
                MessageBox.Show("Es stehen nicht genug unterschiedliche Gebärden zur Verfügung");
                return;
            }
            // Covered first, so the photo is only loaded when it is uncovered.
            gebaerdenBild1.cover();
            gebaerdenBild1.seGebaerde(newGebaerden[0]);
            // The symbol is never covered in this game, so it shows the new sign at once.
            gebaerdenSymbol1.setGebaerde(newGebaerden[0]);
            photoCovered = true;
        }

        /// <summary>
        /// A click on the photo or the background uncovers a covered photo, otherwise it draws the
        /// next sign. Clicks on the symbol only play its sound.
        /// </summary>
        private void component_click(object sender, EventArgs e)
        {
            if (photoCovered)
            {
                gebaerdenBild1.uncover();
                photoCovered = false;
            }
            else
            {
                nextRound();
            }
        }

        private void GameGestureForm_Resize(object sender, EventArgs e)
        {
            resize();
        }

        private void resize()
        {
            // Width and Height include the window frame. As in the other games the play area
            // starts at top 25, below the 24 px menu strip, and leaves 20 px at the right and
            // bottom. The square symbol sits in the middle of the left half, the photo in the
            // middle of the right half.
            int gameWidth = Width - 20;
            int gameHeight = Height - 20 - 25;
            gebaerdenSymbol1.Height = (int)Math.Ceiling(gameHeight * 0.5);
            gebaerdenSymbol1.Width = gebaerdenSymbol1.Height;
            gebaerdenSymbol1.Top = 25 + (gameHeight - gebaerdenSymbol1.Height) / 2;
            gebaerdenSymbol1.Left = gameWidth / 4 - gebaerdenSymbol1.Width / 2;
            gebaerdenBild1.Height = (int)Math.Ceiling(gameHeight * 0.9);
            gebaerdenBild1.Width = (int)Math.Ceiling(gameWidth / 3.5);
            gebaerdenBild1.Top = 25 + (gameHeight - gebaerdenBild1.Height) / 2;
            gebaerdenBild1.Left = gameWidth * 3 / 4 - gebaerdenBild1.Width / 2;
        }

        private void menuItemClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void GameGestureForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Config.Instance.showStartForm();
        }

        private void gebärdenauswahlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GameGebaerdenSelector selector = new GameGebaerdenSelector(Config.Instance.getUser().getUserGebaerden(), gebaerden);
            selector.ShowDialog();

            // If the dialog is cancelled, the current signs and the running round stay as they
            // are.
            if (selector.ClickedOK)
            {
                gebaerden = selector.getSelectedGebaerden();
                nextRound();
            }
        }
    }
}
