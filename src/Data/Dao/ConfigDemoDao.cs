using System;
using System.Data.OleDb;

namespace Gebaerdenschule.Data.Dao {
    /// <summary>
    /// Demo Data-Acess-Object for general configuration data in Name/Value combination.
    /// Stores nothing.
    /// </summary>
    class ConfigDemoDao : ConfigDaoInterface {

        /// <summary>
        /// Constructor, needs no database connection
        /// </summary>
        public ConfigDemoDao() {
        }

        /// <summary>
        /// Returns always an empty configuration-String.
        /// </summary>
        /// <param name="name">Config Name</param>
        /// <returns>String</returns>
        public String getProperty(String name) {
            // Every name, null included, gives an empty string and never null. Values passed to
            // setProperty are not kept, so they are never read back here.
            return "";
        }

        /// <summary>
        /// Does nothing in DemoDao.
        /// </summary>
        /// <param name="name">Config Name</param>
        /// <param name="value">Config Value</param>
        public void setProperty(String name, String value) {
        }
    }
}
