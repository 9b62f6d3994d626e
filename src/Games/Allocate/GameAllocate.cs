/*
 * Runs a quiz round in which one sign is shown on the symbol control and the player picks the
 * matching picture tile from two to six tiles. setGebaerden must supply the pool before
 * prepareNextRound draws from it. prepareNextRound loads the tiles and the symbol while they are
 * covered and sets gamePrepared. The next click, key press or gotFocusBack then calls
 * startNextRound, which uncovers them. answer judges a pick by mouse (tile clicks) or keyboard
 * (arrows and Return, via a hidden text box that keeps focus); a right pick shows the shared
 * CorrectAnswerForm and prepares the next round.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Media;
using System.Windows.Forms;
using Gebaerdenschule.Games;
using Gebaerdenschule.Data;

namespace Gebaerdenschule.Games.Allocate {
    public partial class GameAllocate : UserControl {
	/// <summary>
	/// Count of tiles in play, kept within 2..6 by the NumberOfOptions setter.
	/// </summary>
	private int numberOfOptions = 3;
	private bool playSoundEffect = true;
	/// <summary>
	/// True from a successful prepareNextRound until startNextRound, while the tiles are still
	/// covered; answer and clicks then uncover instead of judging.
	/// </summary>
	private bool gamePrepared = false;
	private ArrayList gebaerden;
	/// <summary>
	/// One-based index of the tile marked in keyboard mode, in 1..numberOfOptions.
	/// </summary>
	private int selectedIndex = 1;
	private Random rnd = new Random();
	/// <summary>
	/// A single instance is reused for every correct answer and closed by close().
	/// </summary>
	private CorrectAnswerForm correctAnswerForm = new CorrectAnswerForm();
	private bool playGebaerdenSound;
	private bool keyboardControl = false;
	/// <summary>
	/// One-based tile index holding correctGebaerde, set each round by prepareNextRound.
	/// </summary>
	private int correctAnswer;
	private Gebaerde correctGebaerde;
	public GameAllocate() {
	    InitializeComponent();
	    // A zero-size text box cannot be seen but can still take focus, so it receives the key
	    // presses for keyboard mode.
	    this.txtKeyboardControl.Width = 0;
	    this.txtKeyboardControl.Height = 0;
	    this.txtKeyboardControl.Select();
	    // Runs the setter once so the tiles get mouse-mode marking and cursors from the start.
	    this.KeyboardMode = keyboardControl;
	    this.gebaerdenSymbol1.PlaySound = true;
	    this.gebaerdenSymbol1.setHandCursor(true);
	    // Going through the setter makes tiles 1 to 3 visible and lays them out.
	    this.NumberOfOptions = 3;
	}

	public bool KeyboardMode {
	    get {
		return this.keyboardControl;
	    }
	    set {
		// Clears every mark and enables hover marking and the hand cursor only for mouse mode;
		// entering keyboard mode moves focus to the hidden text box and marks tile 1.
		this.keyboardControl = value;
		this.gebaerdenBild1.unmark();
		this.gebaerdenBild2.unmark();
		this.gebaerdenBild3.unmark();
		this.gebaerdenBild4.unmark();
		this.gebaerdenBild5.unmark();
		this.gebaerdenBild6.unmark();
		this.gebaerdenBild1.setMarkOnMouseover(!this.keyboardControl);
		this.gebaerdenBild2.setMarkOnMouseover(!this.keyboardControl);
		this.gebaerdenBild3.setMarkOnMouseover(!this.keyboardControl);
		this.gebaerdenBild4.setMarkOnMouseover(!this.keyboardControl);
		this.gebaerdenBild5.setMarkOnMouseover(!this.keyboardControl);
		this.gebaerdenBild6.setMarkOnMouseover(!this.keyboardControl);
		this.gebaerdenBild1.setHandCursor(!this.keyboardControl);
		this.gebaerdenBild2.setHandCursor(!this.keyboardControl);
		this.gebaerdenBild3.setHandCursor(!this.keyboardControl);
		this.gebaerdenBild4.setHandCursor(!this.keyboardControl);
		this.gebaerdenBild5.setHandCursor(!this.keyboardControl);
		this.gebaerdenBild6.setHandCursor(!this.keyboardControl);
		if (this.keyboardControl) {
		    this.Focus();
		    this.txtKeyboardControl.Focus();
		    this.selectedIndex = 1;
		    this.gebaerdenBild1.mark();
		}
	    }
	}
	public int NumberOfOptions {
	    get {
		return this.numberOfOptions;
	    }
	    set {
		// Values outside 2..6 are ignored and leave the current count and layout unchanged.
		if ((value < 2) || (value > 6)) {
		    return;
		}
		else {
		    this.numberOfOptions = value;
		    // Tiles 1 and 2 are always shown; for example a value of 4 shows tiles 1 to 4 and
		    // hides 5 and 6.
		    this.gebaerdenBild1.Visible = true;
		    this.gebaerdenBild2.Visible = true;
		    this.gebaerdenBild3.Visible = value > 2;
		    this.gebaerdenBild4.Visible = value > 3;
		    this.gebaerdenBild5.Visible = value > 4;
		    this.gebaerdenBild6.Visible = value > 5;
		    this.resize();
		}
	    }
	}
		
	public void setGebaerden(ArrayList gebaerden) {
		this.gebaerden = gebaerden;
	}

	public ArrayList getGebaerden() {
	    return this.gebaerden;
	}

	public bool PlayGebaerdenSound {
	    get {
		return this.playGebaerdenSound;
	    }
	    set {
		this.playGebaerdenSound = value;
	    }
	}
		
	public bool PlaySoundEffect {
	    get {
		return this.playSoundEffect;
	    }
	    set {
		this.playSoundEffect = value;
	    }
	}
		
	public void prepareNextRound() {
	    RandomGebaerdenManager rm = new RandomGebaerdenManager(this.gebaerden);
	    List<Gebaerde> gebaerden = rm.getGebaerden(this.numberOfOptions);
	    // A null result means the pool cannot supply enough distinct signs; the round state,
	    // including gamePrepared, stays as it was.
	    if (gebaerden == null) {
		MessageBox.Show("Es stehen nicht genug unterschiedliche Gebärden zur Verfügung");
		return;
	    }
	    else {
		// Slots beyond the option count default to the first drawn sign, so hidden tiles still get
		// a sign.
		Gebaerde gebaerde1 = gebaerden[0];
		Gebaerde gebaerde2 = gebaerden[0];
		Gebaerde gebaerde3 = gebaerden[0];
		Gebaerde gebaerde4 = gebaerden[0];
		Gebaerde gebaerde5 = gebaerden[0];
		Gebaerde gebaerde6 = gebaerden[0];
		if (this.numberOfOptions > 1) {
		    gebaerde2 = gebaerden[1];
		}
		if (this.numberOfOptions > 2) {
		    gebaerde3 = gebaerden[2];
		}
		if (this.numberOfOptions > 3) {
		    gebaerde4 = gebaerden[3];
		}
		if (this.numberOfOptions > 4) {
		    gebaerde5 = gebaerden[4];
		}
		if (this.numberOfOptions > 5) {
		    gebaerde6 = gebaerden[5];
		}
		// Tiles are covered and inactive until startNextRound, so the new signs stay hidden until
		// the player continues.
		gebaerdenBild1.cover();
		gebaerdenBild2.cover();
		gebaerdenBild3.cover();
		gebaerdenBild4.cover();
		gebaerdenBild5.cover();
		gebaerdenBild6.cover();
		gebaerdenBild1.setActive(false);
		gebaerdenBild2.setActive(false);
		gebaerdenBild3.setActive(false);
		gebaerdenBild4.setActive(false);
		gebaerdenBild5.setActive(false);
		gebaerdenBild6.setActive(false);
		gebaerdenBild1.seGebaerde(gebaerde1);
		gebaerdenBild2.seGebaerde(gebaerde2);
		gebaerdenBild3.seGebaerde(gebaerde3);
		gebaerdenBild4.seGebaerde(gebaerde4);
		gebaerdenBild5.seGebaerde(gebaerde5);
		gebaerdenBild6.seGebaerde(gebaerde6);
		// Next(n) returns 0..n-1, so the correct tile is 1..n; with four options it is one of
		// tiles 1 to 4.
		correctAnswer = rnd.Next(this.numberOfOptions) + 1;
		if (correctAnswer == 1) {
		    correctGebaerde = gebaerde1;
		}
		if (correctAnswer == 2) {
		    correctGebaerde = gebaerde2;
		}
		if (correctAnswer == 3) {
		    correctGebaerde = gebaerde3;
		}
		if (correctAnswer == 4) {
		    correctGebaerde = gebaerde4;
		}
		if (correctAnswer == 5) {
		    correctGebaerde = gebaerde5;
		}
		if (correctAnswer == 6) {
		    correctGebaerde = gebaerde6;
		}
		gebaerdenSymbol1.cover();
		gebaerdenSymbol1.setGebaerde(this.correctGebaerde);
		gebaerdenSymbol1.setActive(false);
		this.gamePrepared = true;
	    }
	}

	/// <summary>
	/// Uncovers and activates all six tiles and the symbol; hidden tiles stay hidden through their
	/// Visible flag.
	/// </summary>
	public void startNextRound() {
	    this.gebaerdenBild1.uncover();
	    this.gebaerdenBild2.uncover();
	    this.gebaerdenBild3.uncover();
	    this.gebaerdenBild4.uncover();
	    this.gebaerdenBild5.uncover();
	    this.gebaerdenBild6.uncover();
	    this.gebaerdenBild1.setActive(true);
	    this.gebaerdenBild2.setActive(true);
	    this.gebaerdenBild3.setActive(true);
	    this.gebaerdenBild4.setActive(true);
	    this.gebaerdenBild5.setActive(true);
	    this.gebaerdenBild6.setActive(true);
	    gebaerdenSymbol1.uncover();
	    gebaerdenSymbol1.setActive(true);
	    this.gamePrepared = false;
	}

	private void answer(int number) {
	    System.Console.WriteLine("ANSWER " + number);
	    // While a round is prepared but still covered, any pick only uncovers it and is not
	    // judged.
	    if (gamePrepared) {
		this.startNextRound();
	    }
	    else {
		if (number == this.correctAnswer) {
		    this.correctAnswerForm.setPlaySoundEffect(playSoundEffect);
		    this.correctAnswerForm.setPlayGebaerdenSound(playGebaerdenSound);
		    this.correctAnswerForm.showCorrectAnswer(correctGebaerde);
		    // Preparing right away covers the tiles behind the correct-answer form until the
		    // player continues.
		    this.prepareNextRound();
		}
		else {
		    // A wrong pick changes no state, so the player can keep trying in the same round.
		    if (playSoundEffect) {
			System.Media.SystemSounds.Hand.Play();
		    }
		}
	    }
	}

	private void gebaerdenBild1_Click(object sender, EventArgs e) {
	    // Mouse clicks on tiles are ignored in keyboard mode; there, Return picks the marked tile.
	    if (!keyboardControl) {
		this.answer(1);
	    }
	}
	private void gebaerdenBild2_Click(object sender, EventArgs e) {
	    if (!keyboardControl) {
		this.answer(2);
	    }
	}
	private void gebaerdenBild3_Click(object sender, EventArgs e) {
	    if (!keyboardControl) {
		this.answer(3);
	    }
	}
	private void gebaerdenBild4_Click(object sender, EventArgs e) {
	    if (!keyboardControl) {
		this.answer(4);
	    }
	}
	private void gebaerdenBild5_Click(object sender, EventArgs e) {
	    if (!keyboardControl) {
		this.answer(5);
	    }
	}
	private void gebaerdenBild6_Click(object sender, EventArgs e) {
	    if (!keyboardControl) {
		this.answer(6);
	    }
	}

	private void GameAllocate_Load(object sender, EventArgs e) {
	}

	private void cmdOptions_Click(object sender, EventArgs e) {
	    // Opens GameConfig modally and passes this control to it.
	    GameConfig gc = new GameConfig(this);
	    gc.ShowDialog();
	}

	private void GameAllocate_Resize(object sender, EventArgs e) {
	    resize();
	}

	private void resize() {
	    // Up to three options use one row of wide tiles; more use two rows of narrower tiles with
	    // larger side margins and a smaller symbol.
	    double imageHeight = 0.6;
	    double imageWidth = this.Width / 3.5;
	    double symbolHeight = this.Height * 0.33;
	    double gapLeft = 0.01;
	    if (this.numberOfOptions > 3)
	    {
		imageHeight = 0.33;
		imageWidth = this.Width / 5;
		symbolHeight = this.Height * 0.25;
		gapLeft = 0.11;
	    }
	    // Worked example at 586 by 369 with three options: tiles are 168 wide and 222 high at top
	    // 4, with left edges 6, 209 and 413; the symbol is 122 square at top 229.
	    this.gebaerdenBild1.Width = (int) Math.Ceiling(imageWidth);
	    this.gebaerdenBild1.Height = (int)Math.Ceiling(this.Height * imageHeight);
	    this.gebaerdenBild1.Top = (int)Math.Ceiling(this.Height * 0.01);
	    this.gebaerdenBild1.Left = (int)Math.Ceiling(this.Width * gapLeft);
	    this.gebaerdenBild2.Width = (int)Math.Ceiling(imageWidth);
	    this.gebaerdenBild2.Height = (int)Math.Ceiling(this.Height * imageHeight);
	    this.gebaerdenBild2.Top = (int)Math.Ceiling(this.Height * 0.01);
	    // The second tile of each row is centred; its width halves with integer division before
	    // being taken from the midpoint.
	    this.gebaerdenBild2.Left = (int)Math.Ceiling(this.Width * 0.5 - (gebaerdenBild2.Width / 2));
	    this.gebaerdenBild3.Width = (int)Math.Ceiling(imageWidth);
	    this.gebaerdenBild3.Height = (int)Math.Ceiling(this.Height * imageHeight);
	    this.gebaerdenBild3.Top = (int)Math.Ceiling(this.Height * 0.01);
	    this.gebaerdenBild3.Left = (int)Math.Ceiling(this.Width * (1 - gapLeft) - this.gebaerdenBild3.Width);
	    this.gebaerdenBild4.Width = (int)Math.Ceiling(imageWidth);
	    this.gebaerdenBild4.Height = (int)Math.Ceiling(this.Height * imageHeight);
	    // The second row starts at 35% of the height, just under the first row's 33% in two-row
	    // mode.
	    this.gebaerdenBild4.Top = (int)Math.Ceiling(this.Height * 0.35);
	    this.gebaerdenBild4.Left = (int)Math.Ceiling(this.Width * gapLeft);
	    this.gebaerdenBild5.Width = (int)Math.Ceiling(imageWidth);
	    this.gebaerdenBild5.Height = (int)Math.Ceiling(this.Height * imageHeight);
	    this.gebaerdenBild5.Top = (int)Math.Ceiling(this.Height * 0.35);
	    this.gebaerdenBild5.Left = (int)Math.Ceiling(this.Width * 0.5 - (gebaerdenBild5.Width / 2));
	    this.gebaerdenBild6.Width = (int)Math.Ceiling(imageWidth);
	    this.gebaerdenBild6.Height = (int)Math.Ceiling(this.Height * imageHeight);
	    this.gebaerdenBild6.Top = (int)Math.Ceiling(this.Height * 0.35);
	    this.gebaerdenBild6.Left = (int)Math.Ceiling(this.Width * (1 - gapLeft) - this.gebaerdenBild6.Width);
	    this.gebaerdenSymbol1.Height = (int)Math.Ceiling(symbolHeight);
	    // Square symbol, bottom at 95% of the height and centred horizontally.
	    this.gebaerdenSymbol1.Width = this.gebaerdenSymbol1.Height;
	    this.gebaerdenSymbol1.Top = (int)Math.Ceiling(this.Height * 0.95 - symbolHeight);
	    this.gebaerdenSymbol1.Left = (int)Math.Ceiling(this.Width * 0.5 - this.gebaerdenSymbol1.Width / 2);
	}

	/// <summary>
	/// A click on the control or the symbol in mouse mode uncovers a prepared round; focus then
	/// goes back to the hidden text box either way.
	/// </summary>
	private void component_click(object sender, EventArgs e) {
	    if (!keyboardControl) {
		if (this.gamePrepared) {
		    this.startNextRound();
		}
	    }
	    this.txtKeyboardControl.Select();
	}

	public void close() {
	    if ((this.correctAnswerForm != null) && (!this.correctAnswerForm.IsDisposed)) {
		this.correctAnswerForm.Close();
	    }
	}

	/// <summary>
	/// Every control in the game routes KeyDown here, so keys work whichever one has focus; in
	/// mouse mode they are ignored.
	/// </summary>
	private void GameAllocate_KeyDown(object sender, KeyEventArgs e) {
	    if (!this.keyboardControl) {
		return;
	    }
	    if (e.KeyCode == Keys.Return) {
		this.answer(this.selectedIndex);
	    }
	    if (e.KeyCode == Keys.Left) {
		// Left and Right wrap around; with three options, Right from tile 3 goes to tile 1 and
		// Left from tile 1 goes to tile 3.
		if (this.selectedIndex == 1) {
		    this.selectedIndex = this.numberOfOptions;
		}
		else {
		    this.selectedIndex--;
		}
	    }
	    if (e.KeyCode == Keys.Right) {
		if (this.selectedIndex == this.numberOfOptions) {
		    this.selectedIndex = 1;
		}
		else {
		    this.selectedIndex++;
		}
	    }
	    // All tiles are unmarked before the selected one is marked, so exactly one tile shows the
	    // selection.
	    this.gebaerdenBild1.unmark();
	    this.gebaerdenBild2.unmark();
	    this.gebaerdenBild3.unmark();
	    this.gebaerdenBild4.unmark();
	    this.gebaerdenBild5.unmark();
	    this.gebaerdenBild6.unmark();
	    if (this.selectedIndex == 1) {
		this.gebaerdenBild1.mark();
	    }
	    if (this.selectedIndex == 2) {
		this.gebaerdenBild2.mark();
	    }
	    if (this.selectedIndex == 3) {
		this.gebaerdenBild3.mark();
	    }
	    if (this.selectedIndex == 4) {
		this.gebaerdenBild4.mark();
	    }
	    if (this.selectedIndex == 5) {
		this.gebaerdenBild5.mark();
	    }
	    if (this.selectedIndex == 6) {
		this.gebaerdenBild6.mark();
	    }
	    this.txtKeyboardControl.Select();
	    // Marking the key handled and suppressing it keeps it from reaching the hidden text box as
	    // typed input.
	    e.Handled = true;
	    e.SuppressKeyPress = true;
	}

	/// <summary>
	/// Lets the host uncover a prepared round when focus returns, such as after the correct-answer
	/// form.
	/// </summary>
	public void gotFocusBack() {
	    if (gamePrepared) {
		this.startNextRound();
	    }
	}
    }
}
