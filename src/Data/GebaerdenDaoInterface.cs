using System;
using System.Collections.Generic;
using System.Data.OleDb;

namespace Gebaerdenschule.Data {
    /// <summary>
    /// Interface to the Gebaerden Data-Acess-Object
    /// </summary>
    public interface GebaerdenDaoInterface{


        /// <summary>
        /// Signs are keyed by their id, so each sign needs a distinct id or one of the duplicates
        /// is lost.
        /// </summary>
        Dictionary<long,Gebaerde> getAllGebaerden();

        /// <summary>
        /// Stores the given Gebaerde into database
        /// </summary>
        /// <param name="gebaerde">Gebaerde Object that should be saved to the database.</param>
        void save(Gebaerde gebaerde);


        void saveIndex(GebaerdenIndex index);

        /// <summary>
        /// The returned index carries the given type and name. In the demo DAO only IndexTypes.All
        /// gets entries.
        /// </summary>
        GebaerdenIndex getIndex(GebaerdenIndex.IndexTypes indexType, String indexName);
     
        /// <summary>
        /// Deletes the given Gebaerde in the database.
        /// </summary>
        /// <param name="gebaerde">Gebaerde Object of Gebaerde</param>
        void delete(Gebaerde gebaerde);
    }
}
