/*
 * Lets the user choose a .geb set file, loads its Gebaerden through a new SetManager and lists
 * them in a GebaerdenSelector, then imports the selected ones. setManager is assigned only in the
 * load handler, so the import path depends on a set having been loaded first. Both long steps show
 * a loading window from Config and hide it afterwards. After a successful import the temp folder
 * is cleared and the form closes. Closing the form in any way also hides the preview.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Gebaerdenschule.Data;
using Gebaerdenschule.UiComponents;

namespace Gebaerdenschule.Sets
{
    public class SetImporter : Form
    {
        private SetManager setManager;
        private IContainer components;
        private OpenFileDialog openFileDialog1;
        private Button cmdLoadSetFile;
        private TextBox txtSetName;
        private GebaerdenSelector gebaerdenSelector1;
        private Button cmdImport;
        private ToolTip toolTip1;

        public SetImporter()
        {
            InitializeComponent();
        }

        private void cmdLoadSetFile_Click(object sender, EventArgs e)
        {
            // Reset first, so the dialog does not open with the designer's placeholder name or the
            // last chosen file already filled in.
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "Gebärdenset (*.geb)|*.geb;";

            if (openFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            String sourceFile = openFileDialog1.FileName;

            txtSetName.Text = System.IO.Path.GetFileNameWithoutExtension(sourceFile);

            // A fresh manager on every load, so importing always uses the file that was loaded
            // most recently.
            setManager = new SetManager();
            LoadingForm loading = Config.Instance.showLoading("Das Set wird geladen.");
            ArrayList gebaerden = setManager.loadSetFile(sourceFile, loading);
            Config.Instance.hideLoading();

            // On an empty set the selector keeps its previous list, while the text box already
            // shows the new file's name.
            if (gebaerden.Count == 0)
            {
                MessageBox.Show("Keine Gebärde im Set gefunden.");
                return;
            }

            gebaerdenSelector1.setAvailableGebaerden(gebaerden);
        }

        private void cmdImport_Click(object sender, EventArgs e)
        {
            if (gebaerdenSelector1.getSelectedGebaerden().Count == 0)
            {
                MessageBox.Show("Sie haben keine Gebärde ausgewählt.");
                return;
            }

            LoadingForm loading = Config.Instance.showLoading("Die ausgewählten Gebärden werden importiert.");

            foreach (Gebaerde gebaerde in gebaerdenSelector1.getSelectedGebaerden())
            {
                // setCurrentState pumps the message loop, so each title is painted even though
                // this loop runs on the UI thread.
                loading.setCurrentState("Importiere '" + gebaerde.getTitle() + "'");
                setManager.importGebaerde(gebaerde);
            }

            Config.Instance.hideLoading();
            Config.Instance.clearTempFolder();
            MessageBox.Show("Fertig");
            Close();
        }

        private void SetImporter_FormClosed(object sender, FormClosedEventArgs e)
        {
            Config.Instance.hidePreview();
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
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SetImporter));
            this.openFileDialog1 = new OpenFileDialog();
            this.cmdLoadSetFile = new Button();
            this.txtSetName = new TextBox();
            this.cmdImport = new Button();
            this.gebaerdenSelector1 = new GebaerdenSelector();
            this.toolTip1 = new ToolTip(this.components);
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // cmdLoadSetFile
            // 
            this.cmdLoadSetFile.Location = new Point(24, 12);
            this.cmdLoadSetFile.Name = "cmdLoadSetFile";
            this.cmdLoadSetFile.Size = new Size(75, 23);
            this.cmdLoadSetFile.TabIndex = 0;
            this.cmdLoadSetFile.Text = "Laden";
            this.toolTip1.SetToolTip(this.cmdLoadSetFile, "Eine Set Datei laden");
            this.cmdLoadSetFile.UseVisualStyleBackColor = true;
            this.cmdLoadSetFile.Click += new EventHandler(this.cmdLoadSetFile_Click);
            // 
            // txtSetName
            // 
            this.txtSetName.Location = new Point(197, 15);
            this.txtSetName.Name = "txtSetName";
            this.txtSetName.Size = new Size(345, 20);
            this.txtSetName.TabIndex = 1;
            this.toolTip1.SetToolTip(this.txtSetName, "Name der geladenen Set Datei");
            // 
            // cmdImport
            // 
            this.cmdImport.Location = new Point(427, 423);
            this.cmdImport.Name = "cmdImport";
            this.cmdImport.Size = new Size(115, 34);
            this.cmdImport.TabIndex = 3;
            this.cmdImport.Text = "Importieren";
            this.toolTip1.SetToolTip(this.cmdImport, "Die gewählten Gebärden importieren");
            this.cmdImport.UseVisualStyleBackColor = true;
            this.cmdImport.Click += new EventHandler(this.cmdImport_Click);
            // 
            // gebaerdenSelector1
            // 
            this.gebaerdenSelector1.AllButtonsVisible = true;
            this.gebaerdenSelector1.BackColor = Color.Transparent;
            this.gebaerdenSelector1.CategoryFilter = false;
            this.gebaerdenSelector1.Location = new Point(24, 52);
            this.gebaerdenSelector1.Name = "gebaerdenSelector1";
            this.gebaerdenSelector1.Size = new Size(518, 365);
            this.gebaerdenSelector1.TabIndex = 2;
            // 
            // SetImporter
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(569, 467);
            this.Controls.Add(this.cmdImport);
            this.Controls.Add(this.gebaerdenSelector1);
            this.Controls.Add(this.txtSetName);
            this.Controls.Add(this.cmdLoadSetFile);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetImporter";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Set laden";
            this.FormClosed += new FormClosedEventHandler(this.SetImporter_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
