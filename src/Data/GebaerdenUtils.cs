namespace Gebaerdenschule.Data {
    using System.Drawing;
    using System.IO;

    /// <summary>
    /// Zusätzliche Funktionalität
    /// </summary>
    internal static class GebaerdenUtils {
        /// <summary>
        /// Legt die Gebärde in das Export-Format um, damit sie als XML ausgegeben werden kann.
        /// </summary>
        /// <param name="gebaerde">Gebärde</param>
        /// <returns>Die aufgebrochene Gebärde für den Export</returns>
        public static GebaerdeXMLExport getXMLExportGeaberde(Gebaerde gebaerde) {
            // Each loader returns null when the name is empty or the file cannot be read, so the
            // export object may carry null images or a null sound.
            GebaerdeXMLExport exportedGeb = new GebaerdeXMLExport(gebaerde);
            exportedGeb.setPhoto1Image(getPhoto1FromFile(gebaerde));
            exportedGeb.setPhoto2Image(getPhoto2FromFile(gebaerde));
            exportedGeb.setSymbolImage(getSymbolFromFile(gebaerde));
            exportedGeb.SoundFile = getSoundFromFile(gebaerde);

            return exportedGeb;
        }

        public static Image getPhoto1FromFile(Gebaerde gebaerde) {
            // The empty catch turns any exception, such as a missing file or an unsupported image
            // format, into a null result.
            try {
                if (gebaerde.getPhoto1ImageName() != null && gebaerde.getPhoto1ImageName().Length > 0) {
                    // Image.FromFile keeps the file locked until the returned image is disposed.
                    return Image.FromFile(gebaerde.getPhoto1ImagePath());
                }
            } catch { }

            return null;
        }

        public static Image getPhoto2FromFile(Gebaerde gebaerde) {
            try {
                if (gebaerde.getPhoto2ImageName() != null && gebaerde.getPhoto2ImageName().Length > 0) {
                    return Image.FromFile(gebaerde.getPhoto2ImagePath());
                }
            } catch { }

            return null;
        }

        public static Image getSymbolFromFile(Gebaerde gebaerde) {
            try {
                if (gebaerde.getSymbolImageName() != null && gebaerde.getSymbolImageName().Length > 0) {
                    return Image.FromFile(gebaerde.getSymbolImagePath());
                }
            } catch { }

            return null;
        }

        public static FileStream getSoundFromFile(Gebaerde gebaerde) {
            try {
                if (gebaerde.getSoundFileName() != null && gebaerde.getSoundFileName().Length > 0) {
                    // FileMode.Open throws if the file does not exist, which the catch turns into
                    // null. The returned stream stays open, so whoever holds the export object
                    // must close it.
                    return new FileStream(gebaerde.getSoundFilePath(), FileMode.Open);
                }
            } catch { }

            return null;
        }

        /// <summary>
        /// Schreibt die übergebene Gebärde in eine XML-Datei.
        /// Die nötigen Pfadangaben müssen bereits in der Gebärde stehen.
        /// </summary>
        /// <param name="gebaerde">Gebärde im Export-Format (GebaerdeXMLExport) </param>
        public static void writeXml(GebaerdeXMLExport gebaerde) {
            new GebaerdenXMLDao().save(gebaerde);
        }
    }
}
