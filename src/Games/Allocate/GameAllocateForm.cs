/*
 * Hosts the allocate game control in a window and lets the program drive it through GameInterface:
 * loadGame shows the form, and setting the Gebaerden list passes it to the control and prepares
 * the next round. Menu items open a reused options dialog, open a selection dialog whose confirmed
 * choice replaces the list and starts a round, or close the form. On closing, the control is
 * closed, an open options dialog is closed and the start form is shown again.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Gebaerdenschule.Data;

namespace Gebaerdenschule.Games.Allocate
{
    public partial class GameAllocateForm : Form, GameInterface
    {
        public GameAllocateForm()
        {
            InitializeComponent();
            gameAllocate1.Select();
        }

        void GameInterface.loadGame()
        {
            Show();
        }

        void GameInterface.setGebaerden(System.Collections.ArrayList gebaerden)
        {
            gameAllocate1.setGebaerden(gebaerden);
            // Only prepares the round; unlike the menu path below, no round is started here.
            gameAllocate1.prepareNextRound();          
        }

        System.Collections.ArrayList GameInterface.getGebaerden()
        {
            return gameAllocate1.getGebaerden();
        }

        private void GameAllocateForm_Resize(object sender, EventArgs e)
        {
            // Fits the control below the 25-pixel menu area with a 20-pixel margin right and
            // bottom; a 700x500 form gives a 680x455 control.
            gameAllocate1.Width = Width - 20;
            gameAllocate1.Top = 25;
            gameAllocate1.Height = Height - 20 - gameAllocate1.Top;
        }

        private void menuItemClose_Click(object sender, EventArgs e)
        {
            Close();
       
        }

        private void menuItemGameOptions_Click(object sender, EventArgs e)
        {
            // The options dialog is created once and reused across openings, and is rebuilt only
            // after it has been disposed.
            if (config == null || config.IsDisposed)
            {
                config = new GameConfig(gameAllocate1);
            }
            config.ShowDialog();
        }

        private void GameAllocateForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            gameAllocate1.close();

            if (config != null && (!config.IsDisposed))
            {
                config.Close();
            }

            Config.Instance.showStartForm();
        }

        private void GameAllocateForm_Activated(object sender, EventArgs e)
        {
            gameAllocate1.gotFocusBack();
        }

        private void gebärdenauswahlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only a confirmed dialog replaces the list and starts a fresh round; the dialog is
            // disposed either way.
            GameGebaerdenSelector selector = new GameGebaerdenSelector(Config.Instance.getUser().getUserGebaerden(), gameAllocate1.getGebaerden());
            selector.ShowDialog();

            if (selector.ClickedOK)
            {
                gameAllocate1.setGebaerden(selector.getSelectedGebaerden());
                gameAllocate1.prepareNextRound();

                gameAllocate1.startNextRound();
            }
            selector.Dispose();
        }
    }
}
