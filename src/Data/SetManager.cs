/*
 * Imports exported sets. loadSetFile extracts a zip archive into a subfolder of the configured
 * temp folder and reads each top-level XML file there into a Gebaerde. importGebaerde later copies
 * that entry's media from the same extracted folder and stores the entry. The two methods share
 * unpackedTempFolder, so loadSetFile must run on the same instance before importGebaerde. A later
 * load clears the temp folder and removes the files of the earlier set.
 */
namespace Gebaerdenschule.Data {
    using System;
    using System.Collections;
    using System.IO;

    using Ionic.Zip;

    using Gebaerdenschule.Data.Dao;
    using Gebaerdenschule.UiComponents;

    /// <summary>
    /// Organisiert das Hinzufügen und Exportieren von Gebärden in ein Set
    /// </summary>
    internal class SetManager {
        /// <summary>
        /// Empty until loadSetFile runs; importGebaerde builds its media paths from it.
        /// </summary>
        private string unpackedTempFolder = "";

        private CategoryMdbDao categoryDao = new CategoryMdbDao();

        /// <summary>
        /// Lädt eine Reihe an Gebärden aus einem Set, das zuvor exportiert wurde
        /// </summary>
        /// <param name="pathToSet">Pfad zu dem Verzeichnis oder der Zipdatei</param>
        public ArrayList loadSetFile(String pathToSet, LoadingForm loadingForm) {
            // File.Exists is also false for directories, so a folder path returns an empty list,
            // just as a missing file does.
            if (!File.Exists(pathToSet)) {
                return new ArrayList();
            }

            if (loadingForm != null) {
                loadingForm.setCurrentState("Das Laden des Sets wird vorbereitet...");
            }

            // erstmal den "Temp"-Ordner leeren, damit früher nicht entpackte Sets wegkommen
            Config.Instance.clearTempFolder();

            // Example: temp folder C:\Temp and set D:\Sets\Tiere.zip give C:\Temp\Tiere.
            this.unpackedTempFolder = Config.Instance.getTempFolder() + "\\" + Path.GetFileNameWithoutExtension(pathToSet);

            ZipFile zip = new ZipFile(pathToSet);
            try
            {
                zip.TempFileFolder = Config.Instance.getTempFolder();
                zip.ExtractAll(this.unpackedTempFolder);
            }
            finally
            {
                // Because this runs in finally, the archive is released even when extraction
                // throws.
                zip.Dispose();
            }
            zip = null;

            // Only the top level is searched for XML; media files sit in the images, symbols and
            // sounds subfolders that importGebaerde reads.
            DirectoryInfo dir = new DirectoryInfo(this.unpackedTempFolder);

            // ermitteln aller enthaltenen XML-Dateien
            FileInfo[] fileInfo = dir.GetFiles("*.xml");
            GebaerdenXMLDao dao = new GebaerdenXMLDao();

            ArrayList geb = new ArrayList();
            for (int i = 0; i < fileInfo.Length; i++) {
                Gebaerde g = dao.getGebaerde(fileInfo[i].FullName);

                // Files for which the XML reader returns null are skipped without a message.
                if (g != null) {
                    if (loadingForm != null) {
                        loadingForm.setCurrentState("Lade Gebärde '" + g.getTitle() + "'");
                    }

                    geb.Add(g);
                }
            }

            return geb;
        }

        /// <summary>
        /// Hängt die übergegeben Gebärde an die Datenbank an.
        /// </summary>
        /// <param name="geb">Gebärde, die übernommen werden soll</param>
        public void importGebaerde(Gebaerde geb) {
            //file paths
            if (geb.getPhoto1ImageName().Length > 0 && File.Exists(this.unpackedTempFolder + "\\images\\" + geb.getPhoto1ImageName())) {
                // Each media file is copied only if its name is non-empty and the file was
                // actually extracted; otherwise it is skipped silently. The name getters must not
                // return null here.
                FileManager.addImage1ToGebaerdeCopyMode(this.unpackedTempFolder + "\\images\\" + geb.getPhoto1ImageName(), geb);
            }
            if (geb.getPhoto2ImageName().Length > 0 && File.Exists(this.unpackedTempFolder + "\\images\\" + geb.getPhoto2ImageName())) {
                FileManager.addImage2ToGebaerdeCopyMode(this.unpackedTempFolder + "\\images\\" + geb.getPhoto2ImageName(), geb);
            }
            if (geb.getSymbolImageName().Length > 0 && File.Exists(this.unpackedTempFolder + "\\symbols\\" + geb.getSymbolImageName())) {
                FileManager.addSymbolGebaerdeCopyMode(this.unpackedTempFolder + "\\symbols\\" + geb.getSymbolImageName(), geb);
            }
            if (geb.getSoundFileName().Length > 0 && File.Exists(this.unpackedTempFolder + "\\sounds\\" + geb.getSoundFileName())) {
                FileManager.addSoundToGebaerde(this.unpackedTempFolder + "\\sounds\\" + geb.getSoundFileName(), geb);
            }

            Config.Instance.getGebaerdenDao().save(geb);

            //Kategorien anlegen
            foreach (String cat in geb.Categories) {
                this.categoryDao.addCategory(geb, cat);
            }

            Config.Instance.addNewGebaerde(geb);
        }
    }
}
