using System;

using Gebaerdenschule.Data;  

namespace Gebaerdenschule.UiComponents {
    /// <summary>
    /// Manages the Event if a User selected a Gebaerde and send it to every 
    /// listener who wants to become it.
    /// </summary>
    public class GebaerdeSelectedEventArgs : EventArgs {

        /// <summary>
        /// Safes the information about the Gebaerde which was selected
        /// De receiver checks afterwards what to do with this information
        /// </summary>
        private Gebaerde gebaerde;

        /// <summary>
        /// Initializes a new instance of the <see cref="GebaerdeSelectedEventArgs"/> class.
        /// </summary>
        /// <param name="gebaerde">Gebaerde</param>
        public GebaerdeSelectedEventArgs(Gebaerde gebaerde) {
            // The reference is stored as passed, with no null check, so a listener can receive a
            // null Gebaerde.
            this.gebaerde = gebaerde;
        }

        /// <summary>
        /// Returns the selected Gebaerde
        /// </summary>
        public Gebaerde Gebaerde {
            get { return this.gebaerde; }
            // Listeners that share this instance see a Gebaerde replaced here by an earlier
            // listener.
            set { this.gebaerde = value; }
        }

    }
}
