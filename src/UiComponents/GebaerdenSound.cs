/*
 * A single button fills the control and plays the sound of a stored sign. setGebaerde only keeps
 * the reference, and each click checks it before handing it to SoundPlayer.playSoundFile.
 */
using System;
using System.Windows.Forms;
using Gebaerdenschule.Data;

namespace Gebaerdenschule.UiComponents
{
    /// <summary>
    /// Button that plays the sound of the sign last given to setGebaerde.
    /// </summary>
    public class GebaerdenSound : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private Button cmdPlay;
        private ToolTip toolTip1;
        private Gebaerde gebaerde;

        public GebaerdenSound()
        {
            InitializeComponent();
        }

        public void setGebaerde(Gebaerde gebaerde)
        {
            // Null is allowed and makes later clicks do nothing; a new call replaces the earlier
            // sign.
            this.gebaerde = gebaerde;
        }

        /// <summary>
        /// A sign without a sound file name plays nothing.
        /// </summary>
        private void cmdPlay_Click(object sender, EventArgs e)
        {
            // The null check on the sign comes first, so the file name is never read from a null
            // sign.
            if (gebaerde != null && gebaerde.getSoundFileName() != null && gebaerde.getSoundFileName().Length > 0)
            {
                SoundPlayer.playSoundFile(gebaerde);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmdPlay = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // cmdPlay
            // 
            this.cmdPlay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmdPlay.Location = new System.Drawing.Point(0, 0);
            this.cmdPlay.Name = "cmdPlay";
            this.cmdPlay.Size = new System.Drawing.Size(70, 72);
            this.cmdPlay.TabIndex = 0;
            this.cmdPlay.Text = "Ton";
            this.toolTip1.SetToolTip(this.cmdPlay, "Gebärde anhören");
            this.cmdPlay.UseVisualStyleBackColor = true;
            this.cmdPlay.Click += new System.EventHandler(this.cmdPlay_Click);
            // 
            // GebaerdenSound
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmdPlay);
            this.Name = "GebaerdenSound";
            this.Size = new System.Drawing.Size(70, 72);
            this.ResumeLayout(false);
        }
    }
}
