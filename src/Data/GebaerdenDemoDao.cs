/*
 * Keeps an in-memory list of sign objects that stands in for a database. The list is filled on
 * first read with ten animal signs, all in category "Tiere". getAllGebaerden,
 * getGebaerdenByKategorie and getGebaerdeByID all go through getAllGebaerdenOLD, which builds the
 * list once and then returns the live list. save and delete change that same list. Ids come from
 * one counter shared by the demo fill and by save. getIndex reads the list field directly, so it
 * sees nothing until one of the readers has filled it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.OleDb;

namespace Gebaerdenschule.Data {

    /// <summary>
    /// Data-Acess-Object holding demo data in memory
    /// </summary>
    class GebaerdenDemoDao : GebaerdenDaoInterface {

        /// <summary>
        /// Becomes true once getAllGebaerdenOLD has filled the list, so the demo signs are added
        /// only once per instance and later reads return the same list.
        /// </summary>
        private bool initilisiert = false;

        /// <summary>
        /// Starts at 0 and is shared by the demo fill and by save, so ids stay unique within this
        /// object.
        /// </summary>
        private long nextId;

        /// <summary>
        /// Increments before returning, so the first id handed out is 1, then 2 and so on. No id is
        /// handed out twice, even after delete.
        /// </summary>
        private long getNextId() {
            this.nextId = this.nextId + 1;
            return this.nextId;
        }

        /// <summary>
        /// The one store of this DAO; every reader, save and delete works on this list, which holds
        /// the sign objects themselves rather than copies.
        /// </summary>
        private ArrayList gebaerdenArray = new ArrayList();

        /// <summary>
        /// Constructor
        /// Needs no database connection
        /// </summary>
        public GebaerdenDemoDao() {
        }

        /// <summary>
        /// Fills the list on the first call and returns the live list itself, so a caller that adds
        /// to or removes from the result changes the store. If save ran before this first call, the
        /// saved sign keeps id 1 and the demo signs take ids 2 to 11.
        /// </summary>
        public ArrayList getAllGebaerdenOLD() {

            if (initilisiert == false) {
                // Each demo sign below gets its own copy of this list.
                ArrayList categories = new ArrayList();
                categories.Add("Tiere");
                Gebaerde g = new Gebaerde();
                
                // Ids come from getNextId, so the ten demo signs get ids 1 to 10 when the list is
                // first filled.
                g.setId(this.getNextId());
                g.setTitle("Hund");
                g.setSymbolImageName("Hund.jpg");
                g.setSoundFileName("Hund.wav");
                g.setPhoto1ImageName("Hund .JPG");
                g.setPhoto2ImageName("");
                g.setSetName("");
                g.setStringIdentifier("");
                g.setCategories(new ArrayList(categories));
                this.gebaerdenArray.Add(g);

                g = new Gebaerde();

                g.setId(this.getNextId());
                g.setTitle("Pferd");
                g.setSymbolImageName("Pferd.jpg");
                g.setSoundFileName("Pferd.wav");
                g.setPhoto1ImageName("Reiten Pferd.jpg");
                g.setPhoto2ImageName("");
                g.setSetName("");
                g.setStringIdentifier("");
                g.setCategories(new ArrayList(categories));
                this.gebaerdenArray.Add(g);

                g = new Gebaerde();

                g.setId(this.getNextId());
                g.setTitle("Affe");
                g.setSymbolImageName("Affe.jpg");
                g.setSoundFileName("Affe.wav");
                g.setPhoto1ImageName("Affe.jpg");
                g.setPhoto2ImageName("");
                g.setSetName("");
                g.setStringIdentifier("");
                g.setCategories(new ArrayList(categories));
                this.gebaerdenArray.Add(g);

                g = new Gebaerde();

                g.setId(this.getNextId());
                g.setTitle("Biene");
                g.setSymbolImageName("Biene.jpg");
                g.setSoundFileName("Biene.wav");
                g.setPhoto1ImageName("Biene.jpg");
                g.setPhoto2ImageName("");
                g.setSetName("");
                g.setStringIdentifier("");
                g.setCategories(new ArrayList(categories));
                this.gebaerdenArray.Add(g);

                g = new Gebaerde();

                g.setId(this.getNextId());
                g.setTitle("Elefant");
                g.setSymbolImageName("Elefant.jpg");
                g.setSoundFileName("Elefant.wav");
                g.setPhoto1ImageName("Elefant.JPG");
                g.setPhoto2ImageName("");
                g.setSetName("");
                g.setStringIdentifier("");
                g.setCategories(new ArrayList(categories));
                this.gebaerdenArray.Add(g);

                g = new Gebaerde();

                g.setId(this.getNextId());
                g.setTitle("Fisch");
                g.setSymbolImageName("Fisch.jpg");
                g.setSoundFileName("Fisch.wav");
                g.setPhoto1ImageName("Fisch.jpg");
                g.setPhoto2ImageName("");
                g.setSetName("");
                g.setStringIdentifier("");
                g.setCategories(new ArrayList(categories));
                this.gebaerdenArray.Add(g);

                g = new Gebaerde();

                g.setId(this.getNextId());
                g.setTitle("Kaninchen");
                g.setSymbolImageName("Kaninchen.jpg");
                g.setSoundFileName("Kaninchen.wav");
                g.setPhoto1ImageName("Kaninchen.jpg");
                g.setPhoto2ImageName("");
                g.setSetName("");
                g.setStringIdentifier("");
                g.setCategories(new ArrayList(categories));
                this.gebaerdenArray.Add(g);

                g = new Gebaerde();

                g.setId(this.getNextId());
                g.setTitle("Katze");
                g.setSymbolImageName("Katze.jpg");
                g.setSoundFileName("Katze.wav");
                g.setPhoto1ImageName("Katze.jpg");
                g.setPhoto2ImageName("");
                g.setSetName("");
                g.setStringIdentifier("");
                g.setCategories(new ArrayList(categories));
                this.gebaerdenArray.Add(g);

                g = new Gebaerde();

                g.setId(this.getNextId());
                g.setTitle("Kuh");
                g.setSymbolImageName("Kuh.jpg");
                g.setSoundFileName("Kuh.wav");
                g.setPhoto1ImageName("Kuh.jpg");
                g.setPhoto2ImageName("");
                g.setSetName("");
                g.setStringIdentifier("");
                g.setCategories(new ArrayList(categories));
                this.gebaerdenArray.Add(g);

                g = new Gebaerde();
                g.setId(this.getNextId());
                g.setTitle("Tiger");
                g.setSymbolImageName("Tiger.jpg");
                g.setSoundFileName("Tiger.wav");
                g.setPhoto1ImageName("Tiger.jpg");
                g.setPhoto2ImageName("");
                g.setSetName("");
                g.setStringIdentifier("");
                g.setCategories(new ArrayList(categories));
                this.gebaerdenArray.Add(g);

                // Set only after all ten signs are added, so the block runs once per instance.
                initilisiert = true;
            }

            return this.gebaerdenArray;
        }

        /// <summary>
        /// Builds a new dictionary keyed by id on each call, so callers may change the dictionary,
        /// but the signs in it are the stored objects. If two signs share an id, only the first in
        /// list order is kept.
        /// </summary>
        public Dictionary<long,Gebaerde> getAllGebaerden() {
            Dictionary<long, Gebaerde> result = new Dictionary<long, Gebaerde>();
            result.Clear();
            foreach (Gebaerde g in this.getAllGebaerdenOLD()){
                if(!result.ContainsKey(g.getId())) {
                    result.Add(g.getId(), g);
                }
            }
            return result;
        }

        /// <summary>
        /// Resturns all available Gebaerden from a given Category.
        /// </summary>
        /// <param name="kategorieName">String Category-Name</param>
        /// <returns>ArrayList Gebaerden</returns>
        public ArrayList getGebaerdenByKategorie(string kategorieName) {
            ArrayList result = new ArrayList();
            foreach (Gebaerde g in this.getAllGebaerdenOLD()) {
                foreach (String cat in g.Categories) {
                    // Matches category names with case-sensitive string equality, and a null name
                    // throws on the first category it meets. The Contains check keeps a sign whose
                    // category list names the same category twice from being added twice.
                    if (kategorieName.Equals(cat) && !result.Contains(g)) {
                        result.Add(g);
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Removes the sign if the list has it and otherwise does nothing. The sign keeps its id. A
        /// delete before the first fill searches an empty list and so removes nothing.
        /// </summary>
        public void delete(Gebaerde gebaerde) {
            if (this.gebaerdenArray.Contains(gebaerde)) {
                this.gebaerdenArray.Remove(gebaerde);
            }
        }


        /// <summary>
        /// Only a negative id marks a sign as new: it gets the next counter value and is appended.
        /// A sign with id 0 or more is not touched, so edits to a sign taken from this DAO are
        /// already in the list without a save.
        /// </summary>
        public void save(Gebaerde gebaerde) {
            if (gebaerde.getId() < 0) {
                gebaerde.setId(this.getNextId());
                this.gebaerdenArray.Add(gebaerde);
            }
        }

        /// <summary>
        /// Returns the ID of a given Gebaerde object.
        /// 
        /// Diese Methode ist logischer Weise in einem DAO falsch
        /// Ist kurz Hack für Demo
        /// </summary>
        /// <param name="gebaerde">Gebaerde Object</param>
        /// <returns>ID</returns>
        private long getGebaerdenID(Gebaerde gebaerde) {
            return gebaerde.getId();
        }

        /// <summary>
        /// Ermöglicht das laden einer kompletten Gebärde anhand der id.
        /// </summary>
        /// <param name="id">ID of the Gebaerde</param>
        /// <returns>Gebaerde-Object</returns>
        public Gebaerde getGebaerdeByID(long id) {
            // Fills the list first if needed, then searches it in order. Returns the first sign
            // with the id, or null when none matches, for example id 11 when only the ten demo
            // signs with ids 1 to 10 are stored.
            foreach (Gebaerde g in getAllGebaerdenOLD()) {
                if (g.getId() == id) {
                    return g;
                }
            }
            return null;
        }



        /// <summary>
        /// Does nothing in DemoDao
        /// </summary>
        public void saveGebaerdenImagesToOleDbBlob(Gebaerde gebaerde) {
        }

        /// <summary>
        /// Not implemented in DemoDao
        /// </summary>
        /// <param name="index">Index</param>
        void GebaerdenDaoInterface.saveIndex(GebaerdenIndex index) {
        }

        /// <summary>
        /// Reads the list field directly without filling it, so before any reader has run, the All
        /// index is empty. Only IndexTypes.All gets entries, one string identifier per stored sign
        /// in list order; any other type comes back with just its type and name set.
        /// </summary>
        public GebaerdenIndex getIndex(GebaerdenIndex.IndexTypes indexType, String indexName) {
            GebaerdenIndex result = new GebaerdenIndex();
            result.IndexType = indexType;
            result.IndexName = indexName;
            if (indexType == GebaerdenIndex.IndexTypes.All) {
                foreach (Gebaerde g in this.gebaerdenArray) {
                    result.Gebaerden.Add(g.getStringIdentifier());
                }
            }
            return result;
        }

    } // end of class 
} //end of namespace
