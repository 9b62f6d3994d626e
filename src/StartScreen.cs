/*
 * The application's start screen: each click handler opens one of the program's windows and mostly
 * hides the start form through the shared Config.Instance singleton, which also supplies the
 * user's gestures, the password, the demo flag and the data path. Modeless windows and games are
 * kept in fields and reused until disposed, so a second click shows or focuses the open one
 * instead of making a copy. Games get the current user's gestures before loadGame runs. The resize
 * handler lays the buttons out again as a row of four tiles over one large tile beside a stack of
 * three.
 */
using Gebaerdenschule.Data;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Gebaerdenschule.UiComponents.input;
using Gebaerdenschule.Reports;
using Gebaerdenschule.Games;
using Gebaerdenschule.Games.Memory;
using Gebaerdenschule.Games.Gesture;
using Gebaerdenschule.Games.Allocate;
using Gebaerdenschule.UiComponents;
using Gebaerdenschule.Sets;

namespace Gebaerdenschule
{
    public partial class StartScreen : UserControl
    {
        private Config configReference;
        private GebaerdenDaoInterface gebaerdenDao;
        private UserForm userForm;
        /// <summary>
        /// Cached windows; each handler recreates its window only when the field is null or
        /// IsDisposed, because closing a modeless form disposes it.
        /// </summary>
        private ReportFormV2 reportForm;
        private EditForm editForm;
        private ViewForm viewForm;
        private GameInterface gameAllocate;
        private GameInterface gameGesture;
        private GameInterface gameMemory;
        private SetForm setForm;

        public StartScreen()
        {
            // Config is read before InitializeComponent, so the DAO is set before any control
            // exists.
            configReference = Config.Instance;
            gebaerdenDao = configReference.getGebaerdenDao();
            InitializeComponent();
        }

        private void cmdPrint_Click(object sender, EventArgs e)
        {
            if (reportForm == null || reportForm.IsDisposed)
            {
                reportForm = new ReportFormV2(Config.Instance.getGebaerden());
            }
            reportForm.Show();
            Config.Instance.hideStartForm();
        }

        private void imgEdit_Click(object sender, EventArgs e)
        {
            if (editForm == null || editForm.IsDisposed)
            {
                editForm = new EditForm();
            }
            String passwort = Config.Instance.getPassword();
            // An empty stored password skips the prompt; otherwise the typed text must equal it
            // exactly, and a wrong entry just returns with the start form still shown, though
            // editForm has already been created.
            if (passwort.Length == 0 || Input.getInput("Bitte das Passwort eingeben", true) == passwort)
            {
                editForm.Show();
                Config.Instance.hideStartForm();
            }

        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (viewForm == null || viewForm.IsDisposed)
            {
                viewForm = new ViewForm();
            }
            viewForm.Show();
            Config.Instance.hideStartForm();
        }

        private void cmdAllocate_Click(object sender, EventArgs e)
        {
            // GameInterface is cast to Form to check disposal; setGebaerden must come before
            // loadGame so the game is built from the user's gestures, and an open game is only
            // focused, not reloaded with newer gestures.
            if (gameAllocate == null || ((Form)gameAllocate).IsDisposed)
            {
                gameAllocate = new GameAllocateForm();
                gameAllocate.setGebaerden(Config.Instance.getUser().getUserGebaerden());
                gameAllocate.loadGame();
            }
            else
            {
                ((Form)gameAllocate).Focus();
            }
            Config.Instance.hideStartForm();
        }

        private void cmdUser_Click(object sender, EventArgs e)
        {
            if (userForm == null || userForm.IsDisposed)
            {
                userForm = new UserForm();
            }
            // Modal, and the start form is not hidden, unlike the modeless windows.
            userForm.ShowDialog();
        }

        private void cmdMemory_Click(object sender, EventArgs e)
        {
            if (gameMemory == null || ((Form)gameMemory).IsDisposed)
            {
                gameMemory = new GameMemoryForm();
                gameMemory.setGebaerden(Config.Instance.getUser().getUserGebaerden());
                gameMemory.loadGame();
            }
            else
            {
                ((Form)gameMemory).Focus();
            }
            Config.Instance.hideStartForm();
        }

        private void cmdGameGesture_Click(object sender, EventArgs e)
        {
            if (gameGesture == null || ((Form)gameGesture).IsDisposed)
            {
                gameGesture = new GameGestureForm();
                gameGesture.setGebaerden(Config.Instance.getUser().getUserGebaerden());
                gameGesture.loadGame();
            }
            else
            {
                ((Form)gameGesture).Focus();
            }
            Config.Instance.hideStartForm();
        }

        private void StartForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Config.Instance.clearTempFolder();
        }

        private void cmdSets_Click(object sender, EventArgs e)
        {
            // In demo mode the set window is never created.
            if (Config.Instance.getDemo())
            {
                MessageBox.Show("Diese Funktion ist in der Demo-Version leider nicht verfügbar.", "Meine Gebärdenschule Demo");
                return;
            }
            if (setForm == null || setForm.IsDisposed)
            {
                setForm = new SetForm();
            }
            setForm.ShowDialog();
        }

        private void StartForm_Load(object sender, EventArgs e)
        {
        }

        private void lblInfo_Click(object sender, EventArgs e)
        {
            // Not cached: every click builds a new info window.
            InfoForm infoForm = new InfoForm();
            infoForm.ShowDialog();
        }

        private void StartScreen_Resize(object sender, EventArgs e)
        {
            int ran = 20;
            int abstWaag = 20;
            int abstSen = 2;
            int abstLin = 5;
            // Two rows of tiles share the height minus three margins; with the designer height
            // 605: (605 - 60) / 2 - 20 = 252.
            int hoehe = (Height - 3 * ran) / 2 - 4 * abstLin;
            cmdAllocate.Height = hoehe;
            cmdGameGesture.Height = hoehe;
            cmdMemory.Height = hoehe;
            cmdUser.Height = hoehe;
            cmdView.Height = hoehe;
            // Three stacked buttons fit the large tile's height; for 252: (252 - 4) / 3 - 20 / 3 =
            // 82 - 6 = 76, using integer division.
            cmdPrint.Height = (cmdView.Height - 2 * abstSen) / 3 - abstLin * 4 / 3;
            cmdEdit.Height = cmdPrint.Height;
            cmdSets.Height = cmdPrint.Height;
            cmdAllocate.Top = ran;
            cmdGameGesture.Top = cmdAllocate.Top;
            cmdMemory.Top = cmdAllocate.Top;
            cmdUser.Top = cmdAllocate.Top;
            cmdView.Top = cmdAllocate.Top + cmdAllocate.Height + ran;
            cmdPrint.Top = cmdView.Top;
            // Edit goes below Print with a gap of 12, and Sets is pinned to the bottom of cmdView,
            // so the three end flush with the large tile.
            cmdEdit.Top = cmdPrint.Top + cmdPrint.Height + abstSen + 2 * abstLin;
            cmdSets.Top = cmdView.Top + cmdView.Height - cmdSets.Height;
            // With width 1170 the four top tiles get (1170 - 40 - 60) / 4 - 10 = 257 each, the
            // lower pair (1170 - 40 - 20) / 2 - 10 = 545.
            cmdAllocate.Width = (Width - 2 * ran - 3 * abstWaag) / 4 - 2 * abstLin;
            cmdGameGesture.Width = cmdAllocate.Width;
            cmdMemory.Width = cmdAllocate.Width;
            cmdUser.Width = cmdAllocate.Width;
            cmdView.Width = (Width - 2 * ran - abstWaag) / 2 - 2 * abstLin;
            cmdPrint.Width = cmdView.Width;
            cmdEdit.Width = cmdView.Width;
            cmdSets.Width = cmdView.Width;
            cmdUser.Left = ran;
            // Each tile starts after the previous one's width plus a gap of 30 (abstWaag plus two
            // abstLin).
            cmdAllocate.Left = cmdUser.Left + cmdUser.Width + abstWaag + 2 * abstLin;
            cmdMemory.Left = cmdAllocate.Left + cmdAllocate.Width + abstWaag + 2 * abstLin;
            cmdGameGesture.Left = cmdMemory.Left + cmdMemory.Width + abstWaag + 2 * abstLin;
            cmdView.Left = ran;
            cmdPrint.Left = cmdView.Left + cmdView.Width + abstWaag + 2 * abstLin;
            cmdEdit.Left = cmdPrint.Left;
            cmdSets.Left = cmdPrint.Left;
            // Label sits in the bottom-right corner, 40 pixels in from both edges, with the
            // picture 10 pixels to its left.
            lblInfo.Top = Height - lblInfo.Height - 2 * ran;
            lblInfo.Left = Width - 2 * ran - lblInfo.Width;
            pictureHandbuch.Top = Height - pictureHandbuch.Height- 2 * ran;
            pictureHandbuch.Left = lblInfo.Left - pictureHandbuch.Width - 10;
        }

        private void pictureHandbuch_Click(object sender, EventArgs e)
        {
            // The file name is appended directly, so getDataPath must already end with a directory
            // separator; Process.Start opens the PDF in its associated viewer.
            if (File.Exists(Config.Instance.getDataPath() + "Handbuch.pdf"))
            {
                Process.Start(Config.Instance.getDataPath() + "Handbuch.pdf");
            }
            else
            {
                MessageBox.Show("Das Handbuch ist nicht verfügbar");
            }
        }
    }
}
