using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.OleDb;

namespace Gebaerdenschule.Data {
    /// <summary>
    /// Interface to the User Data-Acess-Object
    /// </summary>
    public interface UserDaoInterface{

        /// <summary>
        /// Loads All Users from the database
        /// </summary>
        /// <returns>List of User Objects</returns>
        ArrayList getAllUser();

        /// <summary>
        /// Stores the given User into database
        /// </summary>
        /// <param name="user">User Object thas should be stored.</param>
        void save(User user);

        /// <summary>
        /// Deletes the given User object in the database.
        /// </summary>
        /// <param name="user">User-Object</param>
        void delete(User user);

        /// <summary>
        /// Assigns a Gebaerde to a User
        /// </summary>
        /// <param name="user">User-Object</param>
        /// <param name="gebaerde">Gebaerde-Object</param>
        void addGebaerde(User user, Gebaerde gebaerde);

        /// <summary>
        /// Removes a Gebaerde from a User
        /// </summary>
        /// <param name="user">User-Object</param>
        /// <param name="gebaerde">Gebearde-Object</param>
        void removeGebaerde(User user, Gebaerde gebaerde);

    }
}
