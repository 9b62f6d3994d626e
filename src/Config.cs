/*
 * Holds process-wide state behind one lazily created, lock-guarded instance: the data access
 * objects, the folder layout under the data path, an in-memory cache of Gebaerde objects keyed by
 * id, the current user, and the preview, loading and start windows. The static demo flag selects
 * demo or database-backed access objects for both Gebaerde data and settings. Every subfolder
 * getter appends to the data path, so when instance creation moves the data path, all of them move
 * too. Settings such as fonts, printer and password pass through the config DAO as strings, and
 * the numeric getters parse them and fall back to defaults.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Configuration;
using Gebaerdenschule.Data;
using Gebaerdenschule.Data.Dao;
using Gebaerdenschule.UiComponents;

namespace Gebaerdenschule
{
    public sealed class Config
    {
        /// <summary>
        /// Stays null until the first read of Instance, which creates and configures it.
        /// </summary>
        private static Config instance = null;
        /// <summary>
        /// Guards creation so that two threads cannot both construct and configure an instance.
        /// </summary>
        private static readonly object padlock = new object();
        private AppSettingsReader appSettingsReader = new AppSettingsReader();
        private StartForm startForm;
        private PreviewForm previewForm;
        private LoadingForm loadingForm;
        // demo flag
        private static bool demo = true;
        // version number
        private static string version = "1.0 RC";
        /// <summary>
        /// Not set in the Instance getter; getConfigDao creates it on first use.
        /// </summary>
        private ConfigDaoInterface configDao;
        /// <summary>
        /// Set by the Instance getter right after construction. getGebaerde queries the database on
        /// a cache miss only when this is a GebaerdenMdbDao.
        /// </summary>
        private GebaerdenDaoInterface gebaerdeDao;
        private bool useImageObject = false;
        /// <summary>
        /// These paths end with the platform's directory separator because the getters and
        /// FileManager append names directly.
        /// </summary>
        private static readonly string sep = Path.DirectorySeparatorChar.ToString();
        /// <summary>
        /// Defaults to the "daten" folder beside the executable, ending in a separator. The
        /// Instance getter may replace it with a folder further up when the backend database is not
        /// found here.
        /// </summary>
        private string dataPath = Path.GetDirectoryName(Application.ExecutablePath) + sep + "daten" + sep;
        /// <summary>
        /// Changed by the Instance getter together with the data path at each fallback step.
        /// </summary>
        private string reportPath = Path.GetDirectoryName(Application.ExecutablePath) + sep + "daten" + sep + "reports" + sep;

        /*
         * cache for the Gebaerde instances
         */
        private Dictionary<long, Gebaerde> gebaerden = new Dictionary<long, Gebaerde>();
        private User user;
        private User defaultUser;
        /// <summary>
        /// Becomes true after the first full load. From then on getGebaerden reads only the cache,
        /// so entries added later are visible only if they went through addNewGebaerde.
        /// </summary>
        private bool allGebaerdenLoaded = false;

        /// <summary>
        /// Private, so Instance is the only way to get an object.
        /// </summary>
        private Config()
        {
        }

        /// <summary>
        /// With demo set this returns "1.0 RC Demo"; otherwise it returns "1.0 RC".
        /// </summary>
        public String getVersion()
        {
            if (demo)
            {
                return version + " Demo";
            }
            else
            {
                return version;
            }
        }

        public bool getDemo()
        {
            return demo;
        }
        /// <summary>
        /// Creates and configures the object on first access inside the lock. The nested
        /// Config.Instance calls run on the same thread, re-enter the lock because C# locks are
        /// reentrant, and find the field already assigned, so they return the new object instead of
        /// recursing.
        /// </summary>
        public static Config Instance
        {
            get
            {
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new Config();
                        // In demo mode no backend file is looked for.
                        if (demo)
                        {
                            Config.Instance.setGebaerdenDao(new GebaerdenDemoDao());
                        }
                        else
                        {
                            Config.Instance.setGebaerdenDao(new GebaerdenMdbDao());

                            // The backend database is looked for first in the default data folder,
                            // then four levels above the executable folder, then five. Each
                            // fallback also moves the report path.
                            if (!File.Exists(Config.Instance.getDataPath() + "gebaerdenkartei_be.mdb"))
                            {
                                /*
                                 * alternativen suchen
                                 */
                                Config.Instance.setDataPath(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "..", "..", "..", "..", "daten") + sep);
                                Config.Instance.setReportPath(Path.GetDirectoryName(Application.ExecutablePath) + "\\..\\..\\Reports\\");
                                if (!File.Exists(Config.Instance.getDataPath() + "gebaerdenkartei_be.mdb"))
                                {
                                    /*
                                     * alternativen suchen
                                     */
                                    Config.Instance.setDataPath(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "..", "..", "..", "..", "..", "daten") + sep);
                                    Config.Instance.setReportPath(Path.GetDirectoryName(Application.ExecutablePath) + "\\..\\..\\..\\Reports\\");
                                    if (!File.Exists(Config.Instance.getDataPath() + "gebaerdenkartei_be.mdb"))
                                    {
                                        // When no candidate has the file, only a message with the
                                        // last path tried is shown. The instance is still returned
                                        // with that path.
                                        MessageBox.Show("Backend nicht gefunden!!! " + Config.Instance.getDataPath());
                                    }
                                }
                            }
                        }

                    }
                    return instance;
                }
            }
        }

        /// <summary>
        /// Returns the cached object when present. On a miss, only the database DAO is asked, and
        /// its result is cached. With any other DAO a miss returns null and nothing is cached.
        /// </summary>
        public Gebaerde getGebaerde(Int64 id)
        {
            Gebaerde gebaerde = null;
            // TryGetValue leaves gebaerde null when the id is not cached.
            gebaerden.TryGetValue(id, out gebaerde);
            if (gebaerde == null && this.getGebaerdenDao() is GebaerdenMdbDao)
            {
                gebaerde = ((GebaerdenMdbDao)this.getGebaerdenDao()).getGebaerdeByID(id);
                gebaerden.Add(id, gebaerde);
            }
            return gebaerde;
        }

        /// <summary>
        /// Loads everything from the DAO once, then returns a new ArrayList built from the cache on
        /// each call, sorted by GebaerdenComparer. Sorting or editing the returned list does not
        /// change the cache.
        /// </summary>
        public ArrayList getGebaerden()
        {
            if (!allGebaerdenLoaded)
            {
                this.loadAllGebaerden();
            }

            ArrayList sortedGebaerden = new ArrayList(gebaerden.Values);
            sortedGebaerden.Sort(new Data.Model.GebaerdenComparer());
            return sortedGebaerden;
        }

        /*
        * Neue Gebaerde hinzufuegen.
        */
        public void addNewGebaerde(Gebaerde geb)
        {
            // Only objects that already carry a positive id are accepted, so an id of 0 or below
            // throws. If the id is already cached, the existing object is kept and geb is ignored.
            if (geb == null || geb.getId() <= 0)
            {
                throw new ArgumentException("Gebärde kann nicht hinzugefügt werden, muss ggf. zuerst persistiert werden.");
            }
            if (!gebaerden.ContainsKey(geb.getId()))
            {
                gebaerden.Add(geb.getId(), geb);
            }
        }

        /// <summary>
        /// An id that is not cached is ignored. Because allGebaerdenLoaded stays true, a removed
        /// entry is not brought back by getGebaerden.
        /// </summary>
        public void removeGebaerde(Int64 gebId)
        {
            if (gebaerden.ContainsKey(gebId))
            {
                gebaerden.Remove(gebId);
            }
        }
        /// <summary>
        /// Merges the DAO's full set into the cache without replacing entries already there.
        /// Objects handed out earlier by getGebaerde therefore stay the instances that callers
        /// hold.
        /// </summary>
        private void loadAllGebaerden()
        {
            Dictionary<Int64, Gebaerde> allGebs = this.getGebaerdenDao().getAllGebaerden();
            foreach (Int64 key in allGebs.Keys)
            {
                if (!gebaerden.ContainsKey(key))
                {
                    gebaerden.Add(key, allGebs[key]);
                }
            }
            allGebaerdenLoaded = true;
        }


        /// <summary>
        /// Built once, with id -1, on the first call. It takes a list from getGebaerden at that
        /// moment, which triggers the full load if it has not happened yet. Later cache changes do
        /// not reach that list.
        /// </summary>
        public User getDefaultUser()
        {
            if (defaultUser == null)
            {
                defaultUser = new User();
                defaultUser.setId(-1);
                defaultUser.setUserGebaerden(this.getGebaerden());
                defaultUser.Name = "Kein Nutzer";
            }
            return defaultUser;
        }

        /// <summary>
        /// Falls back to the default user while no user is set. Passing null to setUser returns to
        /// the default.
        /// </summary>
        public User getUser()
        {
            if (user == null)
            {
                return getDefaultUser();
            }
            return user;
        }

        public void setUser(User user)
        {
            this.user = user;
        }

        public GebaerdenDaoInterface getGebaerdenDao()
        {
            return gebaerdeDao;
        }
        public void setGebaerdenDao(GebaerdenDaoInterface dao)
        {
            gebaerdeDao = dao;
        }
        public bool useImageObjects()
        {
            return useImageObject;
        }

        public void setUseImageObjects(bool use)
        {
            useImageObject = use;
        }

        public String getDataPath()
        {
            return dataPath;
        }

        public void setDataPath(String path)
        {
            dataPath = path;
        }


        public String getReportPath()
        {
            return reportPath;
        }

        public void setReportPath(String path)
        {
            reportPath = path;
        }

        /// <summary>
        /// Checks the same locations in the same order as the Instance getter. When neither the
        /// data path nor the four-levels-up folder has the file, it returns the five-levels-up path
        /// without checking that it exists.
        /// </summary>
        public String getMdbPath()
        {
            if (!File.Exists(Config.Instance.getDataPath() + "gebaerdenkartei_be.mdb"))
            {
                if (!File.Exists(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "..", "..", "..", "..", "daten", "gebaerdenkartei_be.mdb")))
                {
                    return Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "..", "..", "..", "..", "..", "daten", "gebaerdenkartei_be.mdb");
                }
                else
                {
                    return Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "..", "..", "..", "..", "daten", "gebaerdenkartei_be.mdb");
                }
            }
            else
            {
                return Config.Instance.getDataPath() + "gebaerdenkartei_be.mdb";
            }
        }

        /// <summary>
        /// These subfolder getters rely on getDataPath ending in a separator, because names are
        /// appended directly.
        /// </summary>
        public String getImagePath()
        {
            return this.getDataPath() + "gebaerden" + sep;
        }

        public String getSymbolPath()
        {
            return this.getDataPath() + "symbole" + sep;
        }

        public String getUserPath()
        {
            return this.getDataPath() + "nutzer" + sep;
        }

        public String getSoundPath()
        {
            return this.getDataPath() + "sound" + sep;
        }

        public String getReportTmpPath()
        {
            return this.getDataPath() + "reportTmp" + sep;
        }

        public String getXmlPath()
        {
            return this.getDataPath() + "xml" + sep;
        }

        /*
        * Liefert Schriftgroesse.
        */
        public int getFontSize()
        {
            // TryParse leaves 0 when the text is missing or not numeric, and 0 is then replaced by
            // the default 12. For example, "abc" or "0" gives 12 and "14" gives 14. Negative
            // values pass through unchanged.
            string schriftgroesse = this.getConfigDao().getProperty("font-size");
            int returnValue = 0;

            Int32.TryParse(schriftgroesse, out returnValue);

            if (returnValue == 0)
            {
                returnValue = 12;
            }
            return returnValue;
        }

        /*
        * Setzt die Schriftgroesse.
        */
        public void setFontSize(int size)
        {
            this.getConfigDao().setProperty("font-size", Convert.ToString(size));
        }

        /*
        * Liefert Schriftart.
        */
        public String getFontName()
        {
            string schriftart = this.getConfigDao().getProperty("font-name");

            // Only an exactly empty value gets the "arial" default; any other stored value,
            // including null, is returned as is.
            if (schriftart == "")
            {
                schriftart = "arial";
            }
            return schriftart;
        }

        /*
        * Setzt die Schriftart.
        */
        public void setFontName(string font)
        {
            this.getConfigDao().setProperty("font-name", font);
        }
        /*
        * Liefert die Einstellung zum Drucker.
        */
        public String getPrinter()
        {
            return this.getConfigDao().getProperty("printerName");
        }

        /*
        * Setzt den Drucker.
        */
        public void setPrinter(string printerName)
        {
            this.getConfigDao().setProperty("printerName", printerName);
        }
        /*
        * Setzt die Schriftart fuer die Reports.
        */
        public void setReportFont(string reportFont)
        {
            this.getConfigDao().setProperty("reportFont", reportFont);
        }

        /*
        * Liefert favorisierte Schriftart.
        */
        public String getReportFont()
        {
            return this.getConfigDao().getProperty("reportFont");
        }

        /*
        * Liefert Schriftgroesse 1fach gebaerde.
        */
        public int getReportFontSize1()
        {
            // Follows the same parse-and-default scheme as getFontSize, with a default of 36. The
            // 2, 4 and 8 variants below use 24, 16 and 12.
            string schriftgroesse = this.getConfigDao().getProperty("report-font-size1");
            int returnValue = 0;

            Int32.TryParse(schriftgroesse, out returnValue);

            if (returnValue == 0)
            {
                returnValue = 36;
            }
            return returnValue;
        }

        /*
        * Setzt die Schriftgroesse.
        */
        public void setReportFontSize1(int size)
        {
            this.getConfigDao().setProperty("report-font-size1", Convert.ToString(size));
        }

        /*
        * Liefert Schriftgroesse 2fach gebaerde.
        */
        public int getReportFontSize2()
        {
            string schriftgroesse = this.getConfigDao().getProperty("report-font-size2");
            int returnValue = 0;

            Int32.TryParse(schriftgroesse, out returnValue);

            if (returnValue == 0)
            {
                returnValue = 24;
            }
            return returnValue;
        }

        /*
        * Setzt die Schriftgroesse.
        */
        public void setReportFontSize2(int size)
        {
            this.getConfigDao().setProperty("report-font-size2", Convert.ToString(size));
        }

        /*
        * Liefert Schriftgroesse 4fach gebaerde.
        */
        public int getReportFontSize4()
        {
            string schriftgroesse = this.getConfigDao().getProperty("report-font-size4");
            int returnValue = 0;

            Int32.TryParse(schriftgroesse, out returnValue);

            if (returnValue == 0)
            {
                returnValue = 16;
            }
            return returnValue;
        }

        /*
        * Setzt die Schriftgroesse.
        */
        public void setReportFontSize4(int size)
        {
            this.getConfigDao().setProperty("report-font-size4", Convert.ToString(size));
        }

        /*
        * Liefert Schriftgroesse 8fach gebaerde.
        */
        public int getReportFontSize8()
        {
            string schriftgroesse = this.getConfigDao().getProperty("report-font-size8");
            int returnValue = 0;

            Int32.TryParse(schriftgroesse, out returnValue);

            if (returnValue == 0)
            {
                returnValue = 12;
            }
            return returnValue;
        }

        /*
        * Setzt die Schriftgroesse.
        */
        public void setReportFontSize8(int size)
        {
            this.getConfigDao().setProperty("report-font-size8", Convert.ToString(size));
        }

        /// <summary>
        /// Created on first use, its type chosen by the demo flag in the same way as the Gebaerde
        /// DAO. Every settings getter and setter in this class goes through here.
        /// </summary>
        private ConfigDaoInterface getConfigDao()
        {
            if (configDao == null)
            {
                if (demo)
                {
                    this.configDao = new ConfigDemoDao();
                }
                else
                {
                    this.configDao = new  ConfigMdbDao();
                }
            }
            return configDao;
        }

        public String getPassword()
        {
            return getConfigDao().getProperty("passwort");
        }

        public void setPassword(string password)
        {
            getConfigDao().setProperty("passwort", password);
        }

        public void setIntProperty(string propertyName, int propertyValue)
        {
            getConfigDao().setProperty(propertyName, Convert.ToString(propertyValue));
        }

        /// <summary>
        /// Unlike the font size getters, a stored "0" is returned as 0. Only text that fails to
        /// parse yields defaultValue; for example, "" gives the default.
        /// </summary>
        public int getIntProperty(string propertyName, int defaultValue)
        {

            string intString = getConfigDao().getProperty(propertyName);
            int result = 0;
            if (!Int32.TryParse(intString, out result))
            {
                result = defaultValue;
            }

            return result;
        }

        public void setFloatProperty(string propertyName, float propertyValue)
        {
            // Convert.ToString here and float.TryParse below both use the current culture. Stored
            // text therefore parses back to the same value only under the culture it was written
            // in.
            getConfigDao().setProperty(propertyName, Convert.ToString(propertyValue));
        }

        public float getFloatProperty(string propertyName, float defaultValue)
        {
            string floatString = getConfigDao().getProperty(propertyName);
            float result = 0;
            if (!float.TryParse(floatString, out result))
            {
                result = defaultValue;
            }
            return result;
        }

        public String getTempFolder()
        {
            return getDataPath() + "temp" + sep;
        }

        /// <summary>
        /// Deletes the temp folder recursively and recreates it empty. If deletion throws, for
        /// example because a file is in use, the error is swallowed and the folder may keep part of
        /// its contents.
        /// </summary>
        public void clearTempFolder()
        {
            if (Directory.Exists(Config.Instance.getTempFolder()))
            {
                try
                {
                    Directory.Delete(Config.Instance.getTempFolder(), true);
                }
                catch
                {
                }
            }
            if (!Directory.Exists(Config.Instance.getTempFolder()))
            {
                Directory.CreateDirectory(Config.Instance.getTempFolder());
            }
        }

        /// <summary>
        /// Reuses a single preview window. A new one is created when none exists or the previous
        /// one was closed, since closing a shown form disposes it.
        /// </summary>
        public void showPreview(Gebaerde gebaerde)
        {
            if (gebaerde == null)
            {
                return;
            }

            if (previewForm == null || previewForm.IsDisposed)
            {
                previewForm = new PreviewForm();
            }
            previewForm.setGebaerde(gebaerde);
            previewForm.Show();
        }

        /// <summary>
        /// Updates the preview only while one is open, so this never opens a window itself.
        /// </summary>
        public void changePreview(Gebaerde gebaerde)
        {
            if (previewForm == null || previewForm.IsDisposed)
            {
                return;
            }
            this.showPreview(gebaerde);
        }

        public void hidePreview()
        {
            if (previewForm == null || previewForm.IsDisposed)
            {
                return;
            }
            previewForm.Close();
        }

        public bool isFirstStart()
        {
            string firstStart = this.getConfigDao().getProperty("firstStart");
            // Only the exact text "true" counts; "True" or any other value returns false.
            if (firstStart.Equals("true"))
            {
                return true;
            }
            return false;
        }

        public void setFirstStart(bool value)
        {
            if (value)
            {
                this.getConfigDao().setProperty("firstStart", "true");
            }
            else
            {
                this.getConfigDao().setProperty("firstStart", "false");
            }
        }

        /// <summary>
        /// Returns the full path of StartSet.geb in the data folder, or null when that file does
        /// not exist.
        /// </summary>
        public String getStartSetPath()
        {
            if (!File.Exists(Config.Instance.getDataPath() + "StartSet.geb"))
            {
                return null;
            }
            return Config.Instance.getDataPath() + "StartSet.geb";
        }

        public LoadingForm showLoading(string loadingText)
        {
            // Only one loading window is tracked, so the previous one is closed first.
            hideLoading();
            loadingForm = new LoadingForm(loadingText);
            loadingForm.Show();
            // DoEvents lets the new window paint before the caller goes on with long work on the
            // UI thread.
            Application.DoEvents();
            return loadingForm;
        }

        /// <summary>
        /// After Dispose the field still refers to the form, but IsDisposed makes later calls
        /// return early.
        /// </summary>
        public void hideLoading()
        {
            if (loadingForm == null || loadingForm.IsDisposed)
            {
                return;
            }
            loadingForm.Hide();
            loadingForm.Dispose();
        }

        public void setStartForm(StartForm startForm)
        {
            this.startForm = startForm;
        }

        /// <summary>
        /// setStartForm must have been called first; until then startForm is null.
        /// </summary>
        public void showStartForm()
        {
            this.startForm.Visible = true;
        }

        public void hideStartForm()
        {
            this.startForm.Visible = false;
        }
    }
}
