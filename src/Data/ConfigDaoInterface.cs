using System;
using System.Data.OleDb;

namespace Gebaerdenschule.Data {
    /// <summary>
    /// Interface-Data-Acess-Object for Access to the SQL-Config-Table in the Database.
    /// The Table provides general configuration data in Name/Value combination
    /// </summary>
    public interface ConfigDaoInterface {

        /// <summary>
        /// Loads a configuration-String from the Config-Db-Table.
        /// </summary>
        /// <param name="name">Config Name</param>
        /// <returns>String</returns>
        String getProperty(String name);


        /// <summary>
        /// Stores a configuration-String in the Config-Db-Table.
        /// </summary>
        /// <param name="name">Config Name</param>
        /// <param name="value">Config Value</param>
        void setProperty(String name, String value);

    }
}
