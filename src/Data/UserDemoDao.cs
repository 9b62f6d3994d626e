using System;
using System.Collections;
using System.Data.OleDb;
using System.Collections.Generic;

namespace Gebaerdenschule.Data {

    /// <summary>
    /// Data-Acess-Object holding demo users in memory
    /// </summary>
    class UserDemoDao : UserDaoInterface{

        private ArrayList userList = new ArrayList();

        /// <summary>
        /// Starts at 0, so the first id handed out is 1.
        /// </summary>
        private long nextId;

        /// <summary>
        /// Constructor
        /// Needs no database connection
        /// </summary>
        public UserDemoDao() {
        }

        /// <summary>
        /// Does nothing because it dont need a connection..
        /// </summary>
        public void closeConnection() {
        }

        /// <summary>
        /// Returns all Users
        /// </summary>
        /// <returns>List of User Objects</returns>
        public ArrayList getAllUser() {
            // A copy of the store, which starts empty, so changes made by the caller leave the demo
            // store as it is.
            return new ArrayList(this.userList);
        }


        /// <summary>
        /// Deletes the given User object.
        /// </summary>
        /// <param name="user">User-Object</param>
        public void delete(User user) {
            if (this.userList.Contains(user)) {
                this.userList.Remove(user);
            }
            // The user is marked with id -1 whether or not it was in the list.
            user.setId(-1);
        }

        /// <summary>
        /// Stores the given User
        /// </summary>
        /// <param name="user">User Object thas should be stored.</param>
        public void save(User user) {
            // Only a negative id marks a user as new, which then gets the next id and is added.
            // Saving a user that is already stored keeps it once.
            if (user.getId() < 0) {
                this.nextId = this.nextId + 1;
                user.setId(this.nextId);
                this.userList.Add(user);
            }
        }

        /// <summary>
        /// Returns the ID of a given User object.
        /// 
        /// Diese Methode ist logischer Weise in einem DAO falsch
        /// Ist kurz Hack für Demo
        /// </summary>
        /// <param name="user">User Object</param>
        /// <returns>ID</returns>
        private long getUserID(User user) {
            return user.getId();
        }

        /// <summary>
        /// Assigns a Gebaerde to a User
        /// </summary>
        /// <param name="user">User-Object</param>
        /// <param name="gebaerde">Gebaerde-Object</param>
        public void addGebaerde(User user, Gebaerde gebaerde){
            // The caller adds the sign to the user's own list, as with the database DAO, and the
            // demo keeps no separate assignment data, so there is nothing to store.
        }

        /// <summary>
        /// Removes a Gebaerde from a User
        /// </summary>
        /// <param name="user">User-Object</param>
        /// <param name="gebaerde">Gebearde-Object</param>
        public void removeGebaerde(User user, Gebaerde gebaerde) {
            // Removing a sign that is not assigned is ignored.
            if (user.getUserGebaerden().Contains(gebaerde)) {
                user.getUserGebaerden().Remove(gebaerde);
            }
        }

    } // end of class 
} //end of namespace
