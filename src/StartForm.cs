/*
 * Main window. It puts the version in the title and shows a first-start window once the form is
 * first displayed. It keeps the StartScreen centered below the menu at a fixed aspect on every
 * resize. The menu opens the PDF manual from the data path, shows the info dialog or closes the
 * window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Gebaerdenschule.UiComponents;
namespace Gebaerdenschule
{
    /// <summary>
    /// Die Hauptform
    /// </summary>
    public class StartForm : Form
    {
        private IContainer components;
        private StartScreen startScreen1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem dateiToolStripMenuItem;
        private ToolStripMenuItem handbuchToolStripMenuItem;
        private ToolStripMenuItem beendenToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem infoToolStripMenuItem;

        public StartForm()
        {
            InitializeComponent();
            // Set after InitializeComponent, because the designer code assigns the plain title and
            // would otherwise overwrite this one.
            Text = "Meine Gebärdenschule " + Config.Instance.getVersion();
        }

        /// <summary>
        /// nur beim ersten Start anzeigen
        /// </summary>
        private void StartForm_Shown(object sender, EventArgs e)
        {
            if (Config.Instance.isFirstStart())
            {
                FirstStartForm firstStartForm = new FirstStartForm(this);
                // Non-modal, so the Shown handler returns at once and the main window stays
                // usable.
                firstStartForm.Show();
            }
        }
        /// <summary>
        /// Groesse des Startscreen loesung etwas unsicher..
        /// </summary>
        private void StartForm_Resize(object sender, EventArgs e)
        {
            int ratio = 150;
            // Fits the start screen below the menu at a fixed 3:2 aspect (ratio 150 means width is
            // 150% of height), limited by whichever side runs out first. Example: a 1053x624 client
            // area with a 24 px menu gives 600*150/100 = 900 < 1053, so the screen is 900x600.
            if ((ClientSize.Height - menuStrip1.Height) * ratio / 100 < ClientSize.Width)
            {
                startScreen1.Height = ClientSize.Height - menuStrip1.Height;
                startScreen1.Width = startScreen1.Height * ratio / 100;
            }
            else

            {
                // The window is too narrow for the full height, so width decides. Example: a
                // 600x500 client area with a 24 px menu gives 476*150/100 = 714 >= 600, so the
                // screen is 600x400.
                startScreen1.Width = ClientSize.Width;
                startScreen1.Height = startScreen1.Width * 100 / ratio;
            }
            // Centers in the area below the menu: (H + m - h)/2 equals m + (H - m - h)/2. With
            // 624, 24 and 600 this gives 24, so the screen sits right under the menu.
            startScreen1.Top = (ClientSize.Height + menuStrip1.Height - startScreen1.Height) / 2;
            startScreen1.Left = (ClientSize.Width - startScreen1.Width) / 2;
        }

        private void handbuchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The file name is appended directly, so getDataPath must already end with a path
            // separator.
            if (File.Exists(Config.Instance.getDataPath() + "Handbuch.pdf"))
            {
                System.Diagnostics.Process.Start(Config.Instance.getDataPath() + "Handbuch.pdf");
            }
            else
            {
                MessageBox.Show("Das Handbuch ist nicht verfügbar");
            }
        }

        private void infoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InfoForm info = new InfoForm();
            info.ShowDialog();
        }

        private void beendenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StartForm));
            this.startScreen1 = new StartScreen();
            this.menuStrip1 = new MenuStrip();
            this.dateiToolStripMenuItem = new ToolStripMenuItem();
            this.handbuchToolStripMenuItem = new ToolStripMenuItem();
            this.beendenToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.infoToolStripMenuItem = new ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // startScreen1
            // 
            this.startScreen1.Location = new Point(187, 78);
            this.startScreen1.Name = "startScreen1";
            this.startScreen1.Size = new Size(551, 354);
            this.startScreen1.TabIndex = 0;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
                this.dateiToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(1053, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // dateiToolStripMenuItem
            // 
            this.dateiToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.handbuchToolStripMenuItem,
                this.beendenToolStripMenuItem,
                this.toolStripSeparator1,
                this.infoToolStripMenuItem});
            this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
            this.dateiToolStripMenuItem.Size = new Size(46, 20);
            this.dateiToolStripMenuItem.Text = "Datei";
            // 
            // handbuchToolStripMenuItem
            // 
            this.handbuchToolStripMenuItem.Name = "handbuchToolStripMenuItem";
            this.handbuchToolStripMenuItem.Size = new Size(152, 22);
            this.handbuchToolStripMenuItem.Text = "Handbuch";
            this.handbuchToolStripMenuItem.Click += new EventHandler(this.handbuchToolStripMenuItem_Click);
            // 
            // beendenToolStripMenuItem
            // 
            this.beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
            this.beendenToolStripMenuItem.Size = new Size(152, 22);
            this.beendenToolStripMenuItem.Text = "Beenden";
            this.beendenToolStripMenuItem.Click += new EventHandler(this.beendenToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(149, 6);
            // 
            // infoToolStripMenuItem
            // 
            this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            this.infoToolStripMenuItem.Size = new Size(152, 22);
            this.infoToolStripMenuItem.Text = "Info";
            this.infoToolStripMenuItem.Click += new EventHandler(this.infoToolStripMenuItem_Click);
            // 
            // StartForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(164, 58, 42);
            this.ClientSize = new Size(1053, 624);
            this.Controls.Add(this.startScreen1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new Size(600, 480);
            this.Name = "StartForm";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Meine Gebärdenschule";
            this.WindowState = FormWindowState.Maximized;
            this.Shown += new EventHandler(this.StartForm_Shown);
            this.Resize += new EventHandler(this.StartForm_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
