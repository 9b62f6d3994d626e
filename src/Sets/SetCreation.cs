/*
 * Form that lets the user pick signs from the given list and packs them into a .geb zip archive
 * with DotNetZip. On save, each selected sign is written as an XML file into Config's temp folder
 * and added at the archive root. Its photos, symbol and sound file go under the images, symbols
 * and sounds folders. Config's temp folder and loading indicator are shared state: the folder is
 * cleared and the indicator shown around the work.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Collections;
using System.IO;
using Gebaerdenschule.Data;

using Ionic.Zip;

namespace Gebaerdenschule.Sets
{
    public partial class SetCreation : Form
    {
        public SetCreation(ArrayList allGebaerden)
        {
            InitializeComponent();
            gebaerdenSelector1.setAvailableGebaerden(allGebaerden);
            // Turns the category filter on after InitializeComponent, overriding the designer's
            // false.
            gebaerdenSelector1.CategoryFilter = true;
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            ArrayList selectedGebaerden = gebaerdenSelector1.getSelectedGebaerden();
            // The checks run in this order: selection, name, existing folder. The first one that
            // fails shows a message and nothing is saved.
            if (selectedGebaerden.Count == 0)
            {
                MessageBox.Show("Bitte wählen Sie die Gebärden aus, die in dem Set gespeichert werden sollen.");
                return;
            }
            if (txtSetName.Text.Equals(""))
            {
                MessageBox.Show("Bitte geben Sie einen Namen für das neue Gebärdenset an.");
                return;
            }
            if (!System.IO.Directory.Exists(txtFileName.Text))
            {
                MessageBox.Show("Bitte geben Sie einen gültigen Speicherort an.");
                return;
            }
            string fileOutPath=txtFileName.Text;
            if (!txtFileName.Text.EndsWith("\\"))
                fileOutPath += "\\";
            // Strips the characters Windows forbids in file names. Example: folder C:\sets and
            // name Tiere: Zoo give C:\sets\Tiere Zoo, saved as C:\sets\Tiere Zoo.geb.
            fileOutPath += Regex.Replace(txtSetName.Text, "[\\\\/:*?\"<>|]", string.Empty);
            GebaerdenXMLDao gebaerdenDao = new GebaerdenXMLDao();
            // An existing archive is never overwritten.
            if (File.Exists(fileOutPath+".geb"))
            {
                MessageBox.Show("Die Datei existiert bereits.");
                return;
            }
            ZipFile zip=new ZipFile(fileOutPath+".geb");
            // The temp folder is emptied before use so that it holds only this set's XML files;
            // the zip also buffers its data there.
            Config.Instance.clearTempFolder();
            zip.TempFileFolder = Config.Instance.getTempFolder();
            Config.Instance.showLoading("Das Gebärdenset wird erstellt.");

            string xmlTempFilePath;
            foreach (Gebaerde g in selectedGebaerden)
            {
                g.getCategories();
                // Each XML file is named after the sign's id, for example 42.xml, and placed at
                // the archive root.
                xmlTempFilePath=Config.Instance.getTempFolder() + g.getId() + ".xml";
                gebaerdenDao.saveTo(g, xmlTempFilePath);
                zip.AddFile(xmlTempFilePath,"\\");
                // A media file is added only when its name is non-empty and the file exists. An
                // ArgumentException from AddFile, as for a name already in the archive, is
                // swallowed so the remaining files still go in.
                if (g.getPhoto1ImageName().Length > 0 && File.Exists(g.getPhoto1ImagePath()))
                    try
                    {
                        zip.AddFile(g.getPhoto1ImagePath(), "images");
                    }
                    catch (ArgumentException argE) { }
                if (g.getPhoto2ImageName().Length > 0 && File.Exists(g.getPhoto2ImagePath()))
                    try
                    {
                        zip.AddFile(g.getPhoto2ImagePath(), "images");
                    }
                    catch (ArgumentException argE) { }
                if (g.getSymbolImageName().Length > 0 && File.Exists(g.getSymbolImagePath()))
                    try
                    {
                        zip.AddFile(g.getSymbolImagePath(), "symbols");
                    }
                    catch (ArgumentException argE) { }
                if (g.getSoundFileName().Length > 0 && File.Exists(g.getSoundFilePath()))
                    try
                    {
                        zip.AddFile(g.getSoundFilePath(), "sounds");                        
                    }
                    catch (ArgumentException argE) { }
            }
            // DotNetZip reads the added files when Save runs, so the temp folder may only be
            // cleared after Save.
            zip.Save();
            zip.Dispose();
            Config.Instance.clearTempFolder();
            Config.Instance.hideLoading();
            MessageBox.Show("Fertig");
        }

        private void cmdSelectFolder_Click(object sender, EventArgs e)
        {
            // The dialog result is not checked; after a cancel the field receives the dialog's
            // unchanged SelectedPath.
            folderBrowserDialog1.ShowDialog();
            txtFileName.Text = folderBrowserDialog1.SelectedPath;
        }

        /// <summary>
        /// Closing the form hides the preview through Config.
        /// </summary>
        private void SetCreation_FormClosed(object sender, FormClosedEventArgs e)
        {
            Config.Instance.hidePreview();
        }

    }
}
