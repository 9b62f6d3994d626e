/*
 * Runs a matching game: three sign images in the top row must each be paired with the same sign's
 * symbol in the bottom row, where the symbols are shuffled. prepareNextRound draws three signs
 * from the pool given to setGebaerden and loads them onto the cards. The next background click or
 * key press then calls startNextRound, which shows the cards and, in covered mode, briefly
 * previews the images. Clicks or keyboard selections go to answer, which keeps the chosen image
 * and symbol in shared fields, hides matched pairs and prepares the next round after three
 * matches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Gebaerdenschule.Data;
using Gebaerdenschule.UiComponents;

namespace Gebaerdenschule.Games.Memory
{
    public class GameMemory : UserControl
    {
        /// <summary>
        /// Number of sign pairs per round. It bounds the random draw of symbol positions and
        /// decides when a round is complete.
        /// </summary>
        private int numberOfOptions = 3;
        /// <summary>
        /// How long the images stay uncovered at round start in covered mode. Zero or less skips
        /// the preview.
        /// </summary>
        private int numberOfPreviewSeconds = 5;
        /// <summary>
        /// Set once prepareNextRound has loaded new cards and cleared by startNextRound. The first
        /// background click or key press after a prepared round therefore reveals that round.
        /// </summary>
        private bool gamePrepared = false;
        /// <summary>
        /// Pool of signs handed to a new RandomGebaerdenManager at every prepareNextRound.
        /// </summary>
        private ArrayList gebaerden;
        private bool playGebaerdenSound = false;
        private bool playGebaerdenSoundWhenClickingSymbol = false;
        /// <summary>
        /// When true, cards are shown face-down and only the ones currently chosen are uncovered.
        /// </summary>
        private bool coveredMode = false;
        private bool playSoundEffect = true;
        private bool keyboardControl = false;
        /// <summary>
        /// Set after a wrong pair in covered mode and cleared by switchWrongMode on the next
        /// background click.
        /// </summary>
        private bool wrongMode = false;

        /// <summary>
        /// Keyboard cursor: 1 to 3 are the images from left to right, and 4 to 6 are the symbols
        /// below them.
        /// </summary>
        private int selectedIndex = 1;

        /// <summary>
        /// One popup instance is reused for every correct match, and close() closes it.
        /// </summary>
        private CorrectAnswerForm correctAnswerForm = new CorrectAnswerForm();
        private Random rnd = new Random();

        /// <summary>
        /// The three signs of the round, shown on the images in this order.
        /// </summary>
        private Gebaerde gebaerde1;
        private Gebaerde gebaerde2;
        private Gebaerde gebaerde3;

        /// <summary>
        /// The same three signs in shuffled order, shown on the symbols.
        /// </summary>
        private Gebaerde symbol1 = null;
        private Gebaerde symbol2 = null;
        private Gebaerde symbol3 = null;

        /// <summary>
        /// Position 1 to 3 of the chosen image or symbol, or 0 when none is chosen. Both are
        /// cleared after every judged pair.
        /// </summary>
        private int answerImage = 0;
        private int answerSymbol = 0;
        /// <summary>
        /// Matches found in this round. Reaching numberOfOptions triggers the next round.
        /// </summary>
        private int numberOfCorrectAnswers = 0;

        private System.ComponentModel.IContainer components = null;
        private GebaerdenBild gebaerdenBild3;
        private GebaerdenBild gebaerdenBild2;
        private GebaerdenBild gebaerdenBild1;
        private GebaerdenSymbol gebaerdenSymbol1;
        private GebaerdenSymbol gebaerdenSymbol2;
        private GebaerdenSymbol gebaerdenSymbol3;
        /// <summary>
        /// It holds keyboard focus so that its KeyDown reaches GameMemory_KeyDown, and its Text
        /// mirrors selectedIndex.
        /// </summary>
        private System.Windows.Forms.TextBox txtKeyboardControl;

        #region Konstruktor
        public GameMemory()
        {
            InitializeComponent();
            // Zero size hides the box while it can still take focus and keystrokes.
            this.txtKeyboardControl.Width = 0;
            this.txtKeyboardControl.Height = 0;
            this.txtKeyboardControl.Select();
            // Runs the KeyboardMode setter once so that cursors and mouse-over marking match the
            // initial mouse mode.
            this.KeyboardMode = this.keyboardControl;
        }
        #endregion

        #region Setter-Methoden
        public void setGebaerden(ArrayList gebaerden)
        {
            this.gebaerden = gebaerden;
        }
        #endregion

        #region Getter-Methoden
        public ArrayList getGebaerden()
        {
            return this.gebaerden;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Switching mode clears all marks. In mouse mode, images mark on mouse-over and all six
        /// cards show a hand cursor. In keyboard mode, focus moves to the hidden text box and the
        /// cursor restarts on the first image.
        /// </summary>
        public bool KeyboardMode
        {
            get
            {
                return this.keyboardControl;
            }
            set
            {
                this.keyboardControl = value;
                gebaerdenBild1.unmark();
                gebaerdenBild2.unmark();
                gebaerdenBild3.unmark();
                gebaerdenSymbol1.unmark();
                gebaerdenSymbol2.unmark();
                gebaerdenSymbol3.unmark();
                this.gebaerdenBild1.setMarkOnMouseover(!this.keyboardControl);
                this.gebaerdenBild2.setMarkOnMouseover(!this.keyboardControl);
                this.gebaerdenBild3.setMarkOnMouseover(!this.keyboardControl);
                this.gebaerdenBild1.setHandCursor(!this.keyboardControl);
                this.gebaerdenBild2.setHandCursor(!this.keyboardControl);
                this.gebaerdenBild3.setHandCursor(!this.keyboardControl);
                this.gebaerdenSymbol1.setHandCursor(!this.keyboardControl);
                this.gebaerdenSymbol2.setHandCursor(!this.keyboardControl);
                this.gebaerdenSymbol3.setHandCursor(!this.keyboardControl);
                if (this.keyboardControl)
                {
                    // Focusing the control first and then the text box routes later keystrokes to
                    // the box's KeyDown handler.
                    this.Focus();
                    this.txtKeyboardControl.Focus();
                    this.selectedIndex = 1;
                    gebaerdenBild1.mark();
                }
            }
        }
        public bool PlaySoundEffect
        {
            get
            {
                return playSoundEffect;
            }
            set
            {
                this.playSoundEffect = value;
            }
        }
        #endregion
        
        #region Steuerung
        /// <summary>
        /// Loads a new round without showing it: counters are reset, three signs are drawn, the
        /// images get them in draw order and the symbols get them in random order. If the manager
        /// returns null, the message box is shown and the old cards are left as they are, with
        /// gamePrepared unchanged.
        /// </summary>
        public void prepareNextRound()
        {
            answerImage = 0;
            answerSymbol = 0;
            numberOfCorrectAnswers = 0;
            RandomGebaerdenManager randomManager = new RandomGebaerdenManager(gebaerden);
            List<Gebaerde> newGebaerden = randomManager.getGebaerden(3);
            if (newGebaerden == null)
            {
                MessageBox.Show("Es stehen nicht genug unterschiedliche Gebärden zur Verfügung");
                return;
            }
            gebaerde1 = newGebaerden[0];
            gebaerde2 = newGebaerden[1];
            gebaerde3 = newGebaerden[2];
            if (coveredMode)
            {
                gebaerdenBild1.cover();
                gebaerdenBild2.cover();
                gebaerdenBild3.cover();
            }
            // Clears any selection left over from the previous round.
            gebaerdenBild1.unselect();
            gebaerdenBild2.unselect();
            gebaerdenBild3.unselect();

            gebaerdenBild1.seGebaerde(gebaerde1);
            gebaerdenBild2.seGebaerde(gebaerde2);
            gebaerdenBild3.seGebaerde(gebaerde3);
            
            int newAnswerSymbol = rnd.Next(this.numberOfOptions) + 1;
            // per Zufall eine Gebärde finden, die am ersten Platz angezeigt wird
            symbol1 = null;
            symbol2 = null;
            symbol3 = null;
            bool searching = true;

            // rnd.Next(numberOfOptions) + 1 yields 1 to numberOfOptions. Any drawn value that
            // names no sign just repeats the loop.
            while (searching)
            {
                newAnswerSymbol = rnd.Next(this.numberOfOptions) + 1;
                if (newAnswerSymbol == 1)
                {
                    symbol1 = gebaerde1;
                    searching = false;
                }
                if (newAnswerSymbol == 2)
                {
                    symbol1 = gebaerde2;
                    searching = false;
                }
                if (newAnswerSymbol == 3)
                {
                    symbol1 = gebaerde3;
                    searching = false;
                }
            }

            // per Zufall eine Gebärde finden, die am zweiten Platz angezeigt wird
            searching = true;

            // Retries until the drawn sign differs from symbol1, so symbol2 is one of the two
            // remaining signs. For example, symbol1 = gebaerde2 leaves gebaerde1 or gebaerde3.
            while (searching)
            {
                newAnswerSymbol = rnd.Next(this.numberOfOptions) + 1;
                if (newAnswerSymbol == 1 && symbol1 != gebaerde1)
                {
                    symbol2 = gebaerde1;
                    searching = false;
                }
                if (newAnswerSymbol == 2 && symbol1 != gebaerde2)
                {
                    symbol2 = gebaerde2;
                    searching = false;
                }
                if (newAnswerSymbol == 3 && symbol1 != gebaerde3)
                {
                    symbol2 = gebaerde3;
                    searching = false;
                }
            }

            //drittem Platz die übrig gebliebene Gebärde anzeigen
            if (symbol1 != gebaerde1 && symbol2 != gebaerde1)
            {
                symbol3 = gebaerde1;
            }
            if (symbol1 != gebaerde2 && symbol2 != gebaerde2)
            {
                symbol3 = gebaerde2;
            }
            if (symbol1 != gebaerde3 && symbol2 != gebaerde3)
            {
                symbol3 = gebaerde3;
            }
            
            // symbol3 got the one sign that is neither symbol1 nor symbol2, so each sign appears
            // once in the bottom row.
            gebaerdenSymbol1.setGebaerde(symbol1);
            gebaerdenSymbol2.setGebaerde(symbol2);
            gebaerdenSymbol3.setGebaerde(symbol3);
            if (coveredMode)
            {
                gebaerdenSymbol1.cover();
                gebaerdenSymbol2.cover();
                gebaerdenSymbol3.cover();
            }
            gebaerdenSymbol1.unselect();
            gebaerdenSymbol2.unselect();
            gebaerdenSymbol3.unselect();

            gebaerdenBild1.setActive(false);
            gebaerdenBild2.setActive(false);
            gebaerdenBild3.setActive(false);
            gebaerdenSymbol1.setActive(false);
            gebaerdenSymbol2.setActive(false);
            gebaerdenSymbol3.setActive(false);

            // Cards keep their current visibility until startNextRound. After a finished round,
            // the matched cards are still hidden at this point.
            this.gamePrepared = true;
        }
        /// <summary>
        /// Shows all six cards, bringing back those hidden by matches. In covered mode with a
        /// positive preview, the images are uncovered and Application.DoEvents lets them paint.
        /// Thread.Sleep then blocks the UI thread for numberOfPreviewSeconds before covering them
        /// again; for example, 5 gives a 5000 ms pause during which the control does not respond.
        /// </summary>
        public void startNextRound()
        {
            gebaerdenBild1.Visible = true;
            gebaerdenBild2.Visible = true;
            gebaerdenBild3.Visible = true;
            gebaerdenSymbol1.Visible = true;
            gebaerdenSymbol2.Visible = true;
            gebaerdenSymbol3.Visible = true;
            
            if (coveredMode && numberOfPreviewSeconds > 0)
            {
                gebaerdenBild1.uncover();
                gebaerdenBild2.uncover();
                gebaerdenBild3.uncover();
                Application.DoEvents();
                System.Threading.Thread.Sleep(numberOfPreviewSeconds * 1000);
                gebaerdenBild1.cover();
                gebaerdenBild2.cover();
                gebaerdenBild3.cover();
            }
            this.gamePrepared = false;
        }
        #endregion
        
        #region Properties
        public bool PlayGebaerdenSound
        {
            get
            {
                return playGebaerdenSound;
            }
            set
            {
                playGebaerdenSound = value;
            }
        }
        public bool PlayGebaerdenSoundWhenClickingSymbol
        {
            get
            {
                return playGebaerdenSoundWhenClickingSymbol;
            }
            set
            {
                playGebaerdenSoundWhenClickingSymbol = value;
            }
        }
        public bool CoveredMode
        {
            get
            {
                return coveredMode;
            }
            set
            {
                coveredMode = value;
            }
        }
        public int NumberOfPreviewSeconds
        {
            get
            {
                return numberOfPreviewSeconds;
            }
            set
            {
                numberOfPreviewSeconds = value;
            }
        }
        #endregion
        
        #region Eventhandler
        /// <summary>
        /// Raised only for clicks on the control's own background, because each card has its own
        /// handler. It ends a wrong-answer display and starts a prepared round.
        /// </summary>
        private void component_click(object sender, EventArgs e)
        {
            switchWrongMode();
            if (gamePrepared)
            {
                this.startNextRound();
            }
        }
        /// <summary>
        /// Ends the wrong-answer display. In covered mode, all six cards are covered again,
        /// including the two left open by the wrong pair.
        /// </summary>
        private void switchWrongMode()
        {
            if (wrongMode)
            {
                wrongMode = false;
                if (coveredMode)
                {
                    gebaerdenBild1.cover();
                    gebaerdenBild2.cover();
                    gebaerdenBild3.cover();
                    gebaerdenSymbol1.cover();
                    gebaerdenSymbol2.cover();
                    gebaerdenSymbol3.cover();
                }
            }
        }
        /// <summary>
        /// Handles choosing image or symbol number 1 to 3. It records the choice, uncovers the
        /// chosen cards and unselects the rest, covering them in covered mode. Once both an image
        /// and a symbol are chosen, it compares them. In covered mode a second pick in the same row
        /// is ignored until the pair is judged. Otherwise, clicking a selected card again unselects
        /// it, and clicking another card in its row moves the selection there.
        /// </summary>
        private void answer(bool image, int number)
        {
            if (image)
            {
                if (coveredMode && answerImage > 0)
                {
                    return;
                }
                answerImage = number;
            }
            else
            {
                if (coveredMode && answerSymbol > 0)
                {
                    return;
                }
                answerSymbol = number;
            }
            GebaerdenBild selectedGebaerdenBild = null;
            GebaerdenSymbol selectedGebaerdenSymbol = null;
            
            // Each of the six cards is handled the same way: the card at the stored position is
            // taken as selected and uncovered. Every other card loses its selection and is covered
            // in covered mode.
            if (answerImage == 1)
            {
                selectedGebaerdenBild = gebaerdenBild1;
                gebaerdenBild1.uncover();
            }
            else
            {
                gebaerdenBild1.unselect();
                if (coveredMode)
                {
                    gebaerdenBild1.cover();
                }
            }
            if (answerImage == 2)
            {
                selectedGebaerdenBild = gebaerdenBild2;
                gebaerdenBild2.uncover();
            }
            else
            {
                gebaerdenBild2.unselect();
                if (coveredMode)
                {
                    gebaerdenBild2.cover();
                }
            }
            if (answerImage == 3)
            {
                selectedGebaerdenBild = gebaerdenBild3;
                gebaerdenBild3.uncover();
            }
            else
            {
                gebaerdenBild3.unselect();
                if (coveredMode)
                {
                    gebaerdenBild3.cover();
                }
            }

            if (answerSymbol == 1) {
                selectedGebaerdenSymbol = gebaerdenSymbol1;
                gebaerdenSymbol1.uncover();
            }
            else
            {
                gebaerdenSymbol1.unselect();
                if (coveredMode)
                {
                    gebaerdenSymbol1.cover();
                }
            }
            if (answerSymbol == 2)
            {
                selectedGebaerdenSymbol = gebaerdenSymbol2;
                gebaerdenSymbol2.uncover();
            }
            else
            {
                gebaerdenSymbol2.unselect();
                if (coveredMode)
                {
                    gebaerdenSymbol2.cover();
                }
            }
            if (answerSymbol == 3)
            {
                selectedGebaerdenSymbol = gebaerdenSymbol3;
                gebaerdenSymbol3.uncover();
            }
            else
            {
                gebaerdenSymbol3.unselect();
                if (coveredMode)
                {
                    gebaerdenSymbol3.cover();
                }
            }
            
            // ausgewählte Gebärde wieder abwählen
            if (!coveredMode && image && selectedGebaerdenBild != null && selectedGebaerdenBild.isSelected())
            {
                // The card was already selected before this click, so this click toggles it off
                // and the method ends without comparing.
                selectedGebaerdenBild.unselect();
                answerImage = 0;
                return;
            }
            if (!coveredMode && !image && selectedGebaerdenSymbol != null && selectedGebaerdenSymbol.isSelected())
            {
                selectedGebaerdenSymbol.unselect();
                answerSymbol = 0;
                return;
            }
            
            // ausgewählte Gebärde als ausgewählt markieren
            if (selectedGebaerdenBild != null)
            {
                // Both cards stay selected until the comparison below resolves them.
                selectedGebaerdenBild.select();
            }
            if (selectedGebaerdenSymbol != null)
            {
                selectedGebaerdenSymbol.select();
            }

            bool gebardenAusgespielt = false;

            // The symbol's sign sound plays only for a symbol click while no image is chosen. The
            // method then returns before any comparison.
            if (selectedGebaerdenSymbol != null && playGebaerdenSoundWhenClickingSymbol && !image && selectedGebaerdenBild == null)
            {
                SoundPlayer.playSoundFile(selectedGebaerdenSymbol.getGebaerde());
                gebardenAusgespielt = true;
            }

            if (selectedGebaerdenBild == null || selectedGebaerdenSymbol == null)
            {
                return;
            }

            // A pair is correct when both cards return the same sign by ==.
            if (selectedGebaerdenBild.getGebaerde() == selectedGebaerdenSymbol.getGebaerde())
            {
                correctAnswerForm.setPlaySoundEffect(playSoundEffect);
                correctAnswerForm.setPlayGebaerdenSound((playGebaerdenSound && !gebardenAusgespielt));

                // The popup gets a third of the control's size, and its top sits a quarter of the
                // control's height below the control's top. With the 689 by 378 designer size,
                // that is setSize(229, 126) and Y = Location.Y + 94.
                correctAnswerForm.setSize(this.Width / 3, this.Height / 3);
                Point newPosition = new Point();
                newPosition.Y = this.Location.Y + this.Height / 4;

                // Horizontal placement follows the matched image's column: left edge plus 5,
                // centered, or flush right. For image 2 at width 689 with a popup width of 229, X
                // = Location.X + 230.
                if (answerImage == 1)
                {
                    newPosition.X = this.Location.X + 5;
                }
                if (answerImage == 2)
                {
                    newPosition.X = this.Location.X + (this.Width - correctAnswerForm.Width) / 2;
                }
                if (answerImage == 3)
                {
                    newPosition.X = this.Location.X + this.Width - correctAnswerForm.Width;
                }

                correctAnswerForm.showCorrectAnswer(selectedGebaerdenBild.getGebaerde());
                correctAnswerForm.Left = this.Left;
                correctAnswerForm.Location = newPosition;

                // Matched cards are hidden rather than removed, so startNextRound can show them
                // again and keyboard navigation skips them.
                selectedGebaerdenBild.Visible = false;
                selectedGebaerdenSymbol.Visible = false;
                numberOfCorrectAnswers++;
            }
            else
            {
                if (playSoundEffect)
                {
                    System.Media.SystemSounds.Hand.Play();
                }
                // Both wrong cards lose their selection. In covered mode they stay uncovered until
                // a background click or the next card choice covers them.
                selectedGebaerdenSymbol.unselect();
                selectedGebaerdenBild.unselect();
                if (coveredMode)
                {
                    wrongMode = true;
                }
            }

            // After the third match, prepareNextRound loads the next cards, which stay hidden
            // until the next background click or key press.
            if (numberOfCorrectAnswers == this.numberOfOptions)
            {
                prepareNextRound();
            }
            // Resetting both positions after every judged pair means the next pick starts a new
            // pair.
            answerSymbol = 0;
            answerImage = 0;
        }

        private void gebaerdenBild1_Click(object sender, EventArgs e)
        {
            // Mouse clicks are ignored in keyboard mode, where keys drive answer instead.
            if (!keyboardControl)
            {
                answer(true, 1);
            }
        }
        private void gebaerdenBild2_Click(object sender, EventArgs e)
        {
            if (!keyboardControl)
            {
                answer(true, 2);
            }
        }
        private void gebaerdenBild3_Click(object sender, EventArgs e)
        {
            if (!keyboardControl)
            {
                answer(true, 3);
            }
        }
        private void gebaerdenSymbol1_Click(object sender, EventArgs e)
        {
            if (!keyboardControl)
            {
                answer(false, 1);
            }
        }
        private void gebaerdenSymbol2_Click(object sender, EventArgs e)
        {
            if (!keyboardControl)
            {
                answer(false, 2);
            }
        }
        private void gebaerdenSymbol3_Click(object sender, EventArgs e)
        {
            if (!keyboardControl)
            {
                answer(false, 3);
            }
        }
        #endregion

        #region Methoden
        /// <summary>
        /// Lays out both rows from the control size. With three options, the images are Width/3.5
        /// wide and 60% of the height. The symbols are squares a third of the height tall, ending
        /// at 95% of the height. The outer cards keep a 1% gap from the sides, and the middle ones
        /// are centered. At 689 by 378, the images are 197 by 227 at x 7, 247 and 486, and the
        /// symbols are 125 square at top 235 and x 7, 283 and 558.
        /// </summary>
        private void resize()
        {

            double imageHeight = 0.6;
            double imageWidth = this.Width / 3.5;
            double symbolHeight = this.Height * 0.33;
            double gapLeft = 0.01; // Lücke links, Mitte und rechts
            
            // Layout for when numberOfOptions exceeds 3: narrower, shorter cards and an 11% side
            // gap. Width / 5 here is integer division.
            if (this.numberOfOptions > 3)
            {
                imageHeight = 0.33;
                imageWidth = this.Width / 5;
                symbolHeight = this.Height * 0.25;
                gapLeft = 0.11;
            }

            gebaerdenBild1.Width    = (int)Math.Ceiling(imageWidth);
            gebaerdenBild1.Height   = (int)Math.Ceiling(this.Height * imageHeight);
            gebaerdenBild1.Top      = (int)Math.Ceiling(this.Height * 0.01);
            gebaerdenBild1.Left     = (int)Math.Ceiling(this.Width * gapLeft);


            gebaerdenBild2.Width    = (int)Math.Ceiling(imageWidth);
            gebaerdenBild2.Height   = (int)Math.Ceiling(this.Height * imageHeight);
            gebaerdenBild2.Top      = (int)Math.Ceiling(this.Height * 0.01);
            gebaerdenBild2.Left     = (int)Math.Ceiling((this.Width*0.5 - this.gebaerdenBild2.Width/2) ); 


            gebaerdenBild3.Width    = (int)Math.Ceiling(imageWidth);
            gebaerdenBild3.Height   = (int)Math.Ceiling(this.Height * imageHeight);
            gebaerdenBild3.Top      = (int)Math.Ceiling(this.Height * 0.01);
            gebaerdenBild3.Left     = (int)Math.Ceiling(this.Width * (1-gapLeft) - this.gebaerdenBild3.Width);

            gebaerdenSymbol1.Height = (int)Math.Ceiling(symbolHeight);
            gebaerdenSymbol1.Width  = gebaerdenSymbol1.Height;
            gebaerdenSymbol1.Top	= (int)Math.Ceiling(this.Height * 0.95 - symbolHeight);
            gebaerdenSymbol1.Left	= (int)Math.Ceiling(this.Width * gapLeft);


            gebaerdenSymbol2.Height = (int)Math.Ceiling(symbolHeight);
            gebaerdenSymbol2.Width	= gebaerdenSymbol2.Height;
            gebaerdenSymbol2.Top	= (int)Math.Ceiling(this.Height * 0.95 - symbolHeight);
            gebaerdenSymbol2.Left	= (int)Math.Ceiling(this.Width * 0.5 - this.gebaerdenSymbol2.Width / 2);

            gebaerdenSymbol3.Height = (int)Math.Ceiling(symbolHeight);
            gebaerdenSymbol3.Width	= gebaerdenSymbol3.Height;
            gebaerdenSymbol3.Top	= (int)Math.Ceiling(this.Height * 0.95 - symbolHeight);
            gebaerdenSymbol3.Left   = (int)Math.Ceiling(this.Width * (1 - gapLeft) - this.gebaerdenSymbol3.Width);
        }
        private void GameMemory_Resize(object sender, EventArgs e)
        {
            resize();
        }

        /// <summary>
        /// Closes the correct-answer popup if it still exists and is not disposed.
        /// </summary>
        public void close()
        {
            if (correctAnswerForm != null && !correctAnswerForm.IsDisposed)
            {
                correctAnswerForm.Close();
            }
        }


        /*
         * Methoden zur Tastatursteuerung
         */
        private void GameMemory_KeyDown(object sender, KeyEventArgs e)
        {
            // Handles keys in keyboard mode only, whether the key is raised on the control or on
            // the hidden text box. A pending round is started first, and the same key is then
            // still processed.
            if (!this.keyboardControl)
            {
                return;
            }
            if (gamePrepared)
            {
                this.startNextRound();
            }
            // Return answers the card under the cursor: 1 to 3 as images, and 4 to 6 as symbols 1
            // to 3.
            if (e.KeyCode == Keys.Return)
            {
                if (this.selectedIndex < 4)
                {
                    answer(true, this.selectedIndex);
                }
                else
                {
                    answer(false, this.selectedIndex - 3);
                }
            }
            if (e.KeyCode == Keys.Left)
            {
                // Left moves one column left with wrap-around (1 to 3, 3 to 2, 2 to 1), skipping
                // hidden images. Symbols map the same way: 4 to 6, 6 to 5, 5 to 4.
                if (this.selectedIndex < 4)
                {
                    this.selectedIndex = (this.selectedIndex + 1) % 3 + 1;
                    while (!getImageByIndex(this.selectedIndex).Visible)
                    {
                        this.selectedIndex = (this.selectedIndex + 1) % 3 + 1;
                    }
                }
                else
                {
                    this.selectedIndex = (this.selectedIndex - 3 + 1) % 3 + 4;
                    while (!getSymbolByIndex(this.selectedIndex).Visible)
                    {
                        this.selectedIndex = (this.selectedIndex - 3 + 1) % 3 + 4;
                    }
                }
            }
            if (e.KeyCode == Keys.Right)
            {
                // Right wraps the other way: 1 to 2 to 3 to 1 for images, and 4 to 5 to 6 to 4 for
                // symbols, again skipping hidden cards.
                if (this.selectedIndex < 4)
                {
                    this.selectedIndex = this.selectedIndex % 3 + 1;
                    while (!getImageByIndex(this.selectedIndex).Visible)
                    {
                        this.selectedIndex = this.selectedIndex % 3 + 1;
                    }
                }
                else
                {
                    this.selectedIndex = (this.selectedIndex - 3) % 3 + 4;
                    while (!getSymbolByIndex(this.selectedIndex).Visible)
                    {
                        this.selectedIndex = (this.selectedIndex - 3) % 3 + 4;
                    }
                }
            }
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                // Up and Down both switch rows within the same column, for example between 2 and
                // 5.
                if (this.selectedIndex > 3)
                {
                    this.selectedIndex -= 3;
                }
                else
                {
                    this.selectedIndex += 3;
                }
            }

            // The row switch can land on a hidden card, so these checks move to a visible card in
            // that row. They try the next column and, from the third column, fall back to the
            // second or first. If the whole row is hidden, the cursor ends on 1 or 4.
            if (this.selectedIndex == 1 && !this.gebaerdenBild1.Visible)
            {
                this.selectedIndex = 2;
            }
            if (this.selectedIndex == 2 && !this.gebaerdenBild2.Visible)
            {
                this.selectedIndex = 3;
            }
            if (this.selectedIndex == 3 && !this.gebaerdenBild3.Visible)
            {
                if (this.gebaerdenBild2.Visible)
                {
                    this.selectedIndex = 2;
                }
                else
                {
                    this.selectedIndex = 1;
                }
            }
            if (this.selectedIndex == 4 && !this.gebaerdenSymbol1.Visible)
            {
                this.selectedIndex = 5;
            }
            if (this.selectedIndex == 5 && !this.gebaerdenSymbol2.Visible)
            {
                this.selectedIndex = 6;
            }
            if (this.selectedIndex == 6 && !this.gebaerdenSymbol3.Visible)
            {
                if (this.gebaerdenSymbol2.Visible)
                {
                    this.selectedIndex = 5;
                }
                else
                {
                    this.selectedIndex = 4;
                }
            }

            txtKeyboardControl.Text = this.selectedIndex.ToString();

            // All marks are cleared before the cursor's card is marked, so only that card carries
            // the mark.
            gebaerdenBild1.unmark();
            gebaerdenBild2.unmark();
            gebaerdenBild3.unmark();
            gebaerdenSymbol1.unmark();
            gebaerdenSymbol2.unmark();
            gebaerdenSymbol3.unmark();

            if (this.selectedIndex < 4)
            {
                this.getImageByIndex(this.selectedIndex).mark();
            }
            else
            {
                this.getSymbolByIndex(this.selectedIndex).mark();
            }
            // Reselecting the box keeps focus there, and suppressing the key stops it from being
            // typed into the box.
            txtKeyboardControl.Select();
            e.Handled = true;
            e.SuppressKeyPress = true;
        }
        /// <summary>
        /// Returns the image for the current selectedIndex value 1 to 3, or null for any other
        /// value.
        /// </summary>
        private GebaerdenBild getImageByIndex(int indexOfControl)
        {
            if (this.selectedIndex == 1)
            {
                return this.gebaerdenBild1;
            }
            if (this.selectedIndex == 2)
            {
                return this.gebaerdenBild2;
            }
            if (this.selectedIndex == 3)
            {
                return this.gebaerdenBild3;
            }
            return null;
        }
        /// <summary>
        /// Returns the symbol in the cursor's column and accepts either row's index (1 or 4 gives
        /// the first symbol). Returns null outside 1 to 6.
        /// </summary>
        private GebaerdenSymbol getSymbolByIndex(int indexOfControl)
        {
            if (this.selectedIndex == 1 || this.selectedIndex == 4)
            {
                return this.gebaerdenSymbol1;
            }

            if (this.selectedIndex == 2 || this.selectedIndex == 5)
            {
                return this.gebaerdenSymbol2;
            }

            if (this.selectedIndex == 3 || this.selectedIndex == 6)
            {
                return this.gebaerdenSymbol3;
            }
            return null;
        }
        #endregion

        #region override
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: each card's Click goes to its own handler, and KeyDown from both the
        /// control and the text box goes to GameMemory_KeyDown. A background Click goes to
        /// component_click, and Resize triggers the proportional layout that replaces these fixed
        /// positions.
        /// </summary>
        private void InitializeComponent()
        {
            this.gebaerdenSymbol3 = new Gebaerdenschule.UiComponents.GebaerdenSymbol();
            this.gebaerdenSymbol2 = new Gebaerdenschule.UiComponents.GebaerdenSymbol();
            this.gebaerdenSymbol1 = new Gebaerdenschule.UiComponents.GebaerdenSymbol();
            this.gebaerdenBild3 = new GebaerdenBild();
            this.gebaerdenBild2 = new GebaerdenBild();
            this.gebaerdenBild1 = new GebaerdenBild();
            this.txtKeyboardControl = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // gebaerdenSymbol3
            // 
            this.gebaerdenSymbol3.BackColor = System.Drawing.Color.White;
            this.gebaerdenSymbol3.Location = new System.Drawing.Point(437, 219);
            this.gebaerdenSymbol3.Name = "gebaerdenSymbol3";
            this.gebaerdenSymbol3.PlaySound = false;
            this.gebaerdenSymbol3.Size = new System.Drawing.Size(103, 95);
            this.gebaerdenSymbol3.TabIndex = 8;
            this.gebaerdenSymbol3.Click += new System.EventHandler(this.gebaerdenSymbol3_Click);
            // 
            // gebaerdenSymbol2
            // 
            this.gebaerdenSymbol2.BackColor = System.Drawing.Color.White;
            this.gebaerdenSymbol2.Location = new System.Drawing.Point(245, 219);
            this.gebaerdenSymbol2.Name = "gebaerdenSymbol2";
            this.gebaerdenSymbol2.PlaySound = false;
            this.gebaerdenSymbol2.Size = new System.Drawing.Size(103, 95);
            this.gebaerdenSymbol2.TabIndex = 7;
            this.gebaerdenSymbol2.Click += new System.EventHandler(this.gebaerdenSymbol2_Click);
            // 
            // gebaerdenSymbol1
            // 
            this.gebaerdenSymbol1.BackColor = System.Drawing.Color.White;
            this.gebaerdenSymbol1.Location = new System.Drawing.Point(42, 219);
            this.gebaerdenSymbol1.Name = "gebaerdenSymbol1";
            this.gebaerdenSymbol1.PlaySound = false;
            this.gebaerdenSymbol1.Size = new System.Drawing.Size(103, 95);
            this.gebaerdenSymbol1.TabIndex = 6;
            this.gebaerdenSymbol1.Click += new System.EventHandler(this.gebaerdenSymbol1_Click);
            // 
            // gebaerdenBild3
            // 
            this.gebaerdenBild3.BackColor = System.Drawing.SystemColors.Window;
            this.gebaerdenBild3.Location = new System.Drawing.Point(437, 24);
            this.gebaerdenBild3.Name = "gebaerdenBild3";
            this.gebaerdenBild3.Size = new System.Drawing.Size(129, 156);
            this.gebaerdenBild3.TabIndex = 5;
            this.gebaerdenBild3.Click += new System.EventHandler(this.gebaerdenBild3_Click);
            // 
            // gebaerdenBild2
            // 
            this.gebaerdenBild2.BackColor = System.Drawing.SystemColors.Window;
            this.gebaerdenBild2.Location = new System.Drawing.Point(245, 24);
            this.gebaerdenBild2.Name = "gebaerdenBild2";
            this.gebaerdenBild2.Size = new System.Drawing.Size(129, 156);
            this.gebaerdenBild2.TabIndex = 4;
            this.gebaerdenBild2.Click += new System.EventHandler(this.gebaerdenBild2_Click);
            // 
            // gebaerdenBild1
            // 
            this.gebaerdenBild1.BackColor = System.Drawing.SystemColors.Window;
            this.gebaerdenBild1.Location = new System.Drawing.Point(42, 24);
            this.gebaerdenBild1.Name = "gebaerdenBild1";
            this.gebaerdenBild1.Size = new System.Drawing.Size(129, 156);
            this.gebaerdenBild1.TabIndex = 3;
            this.gebaerdenBild1.Click += new System.EventHandler(this.gebaerdenBild1_Click);
            // 
            // txtKeyboardControl
            // 
            this.txtKeyboardControl.Location = new System.Drawing.Point(294, 179);
            this.txtKeyboardControl.Name = "txtKeyboardControl";
            this.txtKeyboardControl.Size = new System.Drawing.Size(100, 20);
            this.txtKeyboardControl.TabIndex = 11;
            this.txtKeyboardControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GameMemory_KeyDown);
            // 
            // GameMemory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.txtKeyboardControl);
            this.Controls.Add(this.gebaerdenSymbol3);
            this.Controls.Add(this.gebaerdenSymbol2);
            this.Controls.Add(this.gebaerdenSymbol1);
            this.Controls.Add(this.gebaerdenBild3);
            this.Controls.Add(this.gebaerdenBild2);
            this.Controls.Add(this.gebaerdenBild1);
            this.Name = "GameMemory";
            this.Size = new System.Drawing.Size(689, 378);
            this.Click += new System.EventHandler(this.component_click);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GameMemory_KeyDown);
            this.Resize += new System.EventHandler(this.GameMemory_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
