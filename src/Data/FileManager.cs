/*
 * Each add method takes a source file and the Gebaerde, returns early on a null Gebaerde, and
 * picks its target folder from Config. When the source already lies in that folder, nothing is
 * copied and the original name is kept. Otherwise getFreeFileName finds an unused name by
 * appending a counter, and the file is written under that name. The image and symbol methods
 * without CopyMode load the file as an Image and save it again, doing nothing if it cannot be
 * loaded. The CopyMode and sound methods copy the bytes with File.Copy.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Gebaerdenschule.Data;

namespace Gebaerdenschule.Data
{
    /// <summary>
    /// Copies external media into the data folders and stores only the bare file name on the
    /// Gebaerde. Every target folder path ends with the directory separator, so file names are
    /// appended to it directly.
    /// </summary>
    internal static class FileManager
    {
        /*
         * dient zum kopieren und speichern von externen bildern.
         */
        public static void addImage1ToGebaerde(string imagePath, Gebaerde gebaerde)
        {
            if (gebaerde == null)
            {
                return;
            }
            Image image = null;
            try
            {
                // Any failure to load the file, for example when it is missing or not an image,
                // leaves the Gebaerde unchanged.
                image = Image.FromFile(imagePath);
            }
            catch
            {
                return;
            }
           
            string fileName = Path.GetFileName(imagePath);
            // save image to image path
            if (!(Path.GetDirectoryName(imagePath) + Path.DirectorySeparatorChar).Equals(Path.GetFullPath(Config.Instance.getImagePath())))
            {
                fileName = getFreeFileName(Config.Instance.getImagePath(), fileName, 0);
                image.Save(Config.Instance.getImagePath() + fileName);
            }
            // Disposing releases the lock that Image.FromFile keeps on the source file.
            image.Dispose();
            image = null;
            gebaerde.setPhoto1ImageName(fileName);
           
        }

      

        /*
         * dient zum kopieren und speichern von externen bildern.
         */
        public static void addImage2ToGebaerde(string imagePath, Gebaerde gebaerde)
        {
            if (gebaerde == null)
            {
                return;
            }

            Image image = null;
            try
            {
                // As with photo 1, a file that cannot be loaded leaves the Gebaerde unchanged.
                image = Image.FromFile(imagePath);
            }
            catch
            {
                return;
            }

            string fileName = Path.GetFileName(imagePath);
            // save image to image path
            if (!(Path.GetDirectoryName(imagePath) + Path.DirectorySeparatorChar).Equals(Path.GetFullPath(Config.Instance.getImagePath())))
            {
                fileName = getFreeFileName(Config.Instance.getImagePath(), fileName, 0);
                image.Save(Config.Instance.getImagePath() + fileName);
            }
            image.Dispose();
            image = null;
            gebaerde.setPhoto2ImageName(fileName);
        }

        /*
         * dient zum kopieren und speichern von externen symbolen.
         */
        public static void addSymbolToGebaerde(string symbolPath, Gebaerde gebaerde)
        {
            if (gebaerde == null)
            {
                return;
            }

            Image symbol = null;
            try
            {
                // Loading failures return without touching the Gebaerde, and files already in the
                // symbol folder are used in place.
                symbol = Image.FromFile(symbolPath);
            }
            catch
            {
                return;
            }

            string fileName = Path.GetFileName(symbolPath);
            // save image to symbol path
            if (!(Path.GetDirectoryName(symbolPath) + Path.DirectorySeparatorChar).Equals(Path.GetFullPath(Config.Instance.getSymbolPath())))
            {
                fileName = getFreeFileName(Config.Instance.getSymbolPath(), fileName, 0);
                symbol.Save(Config.Instance.getSymbolPath() + fileName);
            }
            symbol.Dispose();
            symbol = null;
            gebaerde.setSymbolImageName(fileName);
        }

        /*
         * dient zum kopieren von externen sounddateien.
         */
        public static void addSoundToGebaerde(string soundPath, Gebaerde gebaerde)
        {
            if (gebaerde == null)
            {
                return;
            }

            string fileName = Path.GetFileName(soundPath);
            // copy sound to sound path
            if (!(Path.GetDirectoryName(soundPath) + Path.DirectorySeparatorChar).Equals(Path.GetFullPath(Config.Instance.getSoundPath())))
            {
                fileName = getFreeFileName(Config.Instance.getSoundPath(), fileName, 0);
                // File.Copy is called without overwrite; getFreeFileName has already chosen a name
                // with no file at that path.
                File.Copy(soundPath, Config.Instance.getSoundPath() + fileName);
            }
            gebaerde.setSoundFileName(fileName);
        }
  
        /*
        * macht das gleiche wie addImage1ToGebaerde, kopiert die datei aber direkt.
        */
        public static void addImage1ToGebaerdeCopyMode(string imagePath, Gebaerde gebaerde)
        {
            if (gebaerde == null)
            {
                return;
            }


            string fileName = Path.GetFileName(imagePath);
            // No load check happens here. A source that is not an image is copied and recorded
            // anyway.
            if (!(Path.GetDirectoryName(imagePath) + Path.DirectorySeparatorChar).Equals(Path.GetFullPath(Config.Instance.getImagePath())))
            {
                fileName = getFreeFileName(Config.Instance.getImagePath(), fileName, 0);
                File.Copy(imagePath, Config.Instance.getImagePath() + fileName);
            }
            gebaerde.setPhoto1ImageName(fileName);

        }
         /*
        * macht das gleiche wie addImage2ToGebaerde, kopiert die datei aber direkt.
        */
        public static void addImage2ToGebaerdeCopyMode(string imagePath, Gebaerde gebaerde)
        {
            if (gebaerde == null)
            {
                return;
            }


            string fileName = Path.GetFileName(imagePath);
            if (!(Path.GetDirectoryName(imagePath) + Path.DirectorySeparatorChar).Equals(Path.GetFullPath(Config.Instance.getImagePath())))
            {
                fileName = getFreeFileName(Config.Instance.getImagePath(), fileName, 0);
                File.Copy(imagePath, Config.Instance.getImagePath() + fileName);
            }
            gebaerde.setPhoto2ImageName(fileName);

        }

        public static void addSymbolGebaerdeCopyMode(string imagePath, Gebaerde gebaerde)
        {
            if (gebaerde == null)
            {
                return;
            }


            string fileName = Path.GetFileName(imagePath);
            if (!(Path.GetDirectoryName(imagePath) + Path.DirectorySeparatorChar).Equals(Path.GetFullPath(Config.Instance.getSymbolPath())))
            {
                fileName = getFreeFileName(Config.Instance.getSymbolPath(), fileName, 0);
                File.Copy(imagePath, Config.Instance.getSymbolPath() + fileName);
            }
            gebaerde.setSymbolImageName(fileName);

        }

        /// <summary>
        /// Tries name.ext, then name1.ext, name2.ext and so on, recursing with the next number
        /// until no file exists at that path, and returns only the file name. For example, with
        /// photo.jpg and photo1.jpg present, 0 checks photo.jpg, 1 checks photo1.jpg, and 2 finds
        /// photo2.jpg free and returns "photo2.jpg".
        /// </summary>
        private static string getFreeFileName(string folder, string filename, int number)
        {
            // The folder is prepended only so the Path helpers see a full path; the name and
            // extension come from filename alone.
            string fileNameWithoutExt = Path.GetFileNameWithoutExtension(folder + filename);
            string fileExt = Path.GetExtension(folder + filename);
            string newFilePath = folder + fileNameWithoutExt;
            if (number > 0)
            {
                newFilePath += Convert.ToString(number);
            }
            newFilePath += fileExt;
            if (File.Exists(newFilePath))
            {
                number++;
                return getFreeFileName(folder, filename, number);
            }
            return Path.GetFileName(newFilePath);
        }
    }
}
