using System;

using Gebaerdenschule.Data;  

namespace Gebaerdenschule.UiComponents {
    /// <summary>
    /// Manages the Event if a User selected a Kategory and send it to every 
    /// listener who wants to become it.
    /// </summary>
    public class CategorySelectedEventArgs : EventArgs {

        /// <summary>
        /// Safes the information about the selected Category
        /// The receiver checks afterwards what to do with this information
        /// </summary>
        private String categoryName;

        /// <summary>
        /// Initializes a new instance of the <see cref="CategorySelectedEventArgs"/> class.
        /// </summary>
        /// <param name="categoryName">CategoryName</param>
        public CategorySelectedEventArgs(String categoryName) {
            // The name is kept as passed, with no check for null or empty text.
            this.categoryName = categoryName;
        }

        /// <summary>
        /// Returns the selected Categorie
        /// </summary>
        public String CategoryName {
            get { return this.categoryName; }
            // Listeners that share this instance see a name replaced here by an earlier listener.
            set { this.categoryName = value; }
        }

    }
}
