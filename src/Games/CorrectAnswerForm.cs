/*
 * Shows a borderless green form with the correctly chosen sign and plays either that sign's sound
 * or a system sound. A click on the form or on its sign element, or any key reaching the zero-size
 * button that holds focus, hides the form, so the same instance can be shown again.
 */
using System;
using Gebaerdenschule.UiComponents;
using System.Media;
using System.Windows.Forms;
using Gebaerdenschule.Data;

namespace Gebaerdenschule.Games {
    public partial class CorrectAnswerForm : Form {
	private bool playGebaerdenSound;
	private bool playSoundEffect = true;
	public CorrectAnswerForm() {
	    InitializeComponent();
	    this.gebaerdenUIElement1.setFont(Config.Instance.getFontName(), 10);
	    button1.Width = 0;
	    button1.Height = 0;
	    button1.Select();
	}

	public void setPlayGebaerdenSound(bool play) {
	    playGebaerdenSound = play;
	}

	public void setPlaySoundEffect(bool play) {
	    this.playSoundEffect = play;
	}
	public void showCorrectAnswer(Gebaerde gebaerde) {
	    // The sign's own sound takes priority; the system asterisk plays only if that is off and
	    // sound effects are on.
	    if (playGebaerdenSound) {
		SoundPlayer.playSoundFile(gebaerde);
	    }
	    else if(playSoundEffect) {
		System.Media.SystemSounds.Asterisk.Play();
	    }
	    this.gebaerdenUIElement1.setGebaerde(gebaerde);
	    this.Show();
	    this.Focus();
	    this.button1.Select();
	}

	private void gebaerdenUIElement1_Click(object sender, EventArgs e) {
	    // Passes the click on to the form's Click handler, which hides it.
	    this.OnClick(e);     // hide on click on GebaerdenUIElement
	}

	private void CorrectAnswerForm_Click(object sender, EventArgs e) {
	    this.Hide();
	}

	private void button1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
	    this.Hide();
	}
	
	public void setSize(int width, int height) {
	    Width = width;
	    Height = height;
	    // The margin is one percent of the width; for a width of 400 the element sits 4 pixels in
	    // and is 392 wide.
	    int offset = Width / 100;
	    this.gebaerdenUIElement1.Top = offset;
	    this.gebaerdenUIElement1.Left = offset;
	    this.gebaerdenUIElement1.Width = Width - 2 * offset;
	    this.gebaerdenUIElement1.Height = Height - 2 * offset;
	}
    }
}
