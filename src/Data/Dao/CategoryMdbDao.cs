/*
 * Reads and writes category links for signs in an Access database through Jet OLE DB, keeping each
 * Gebaerde object's in-memory category list in step with the tables. Categories live in kategorie,
 * and the link table kartekatZuo maps a sign id (kid) to a category id (katid). Each public method
 * opens the shared connection, runs its statements and closes it again, while getCategoryId leaves
 * it open for its caller to close. Adding a link creates the category row when needed, and
 * removing a link deletes every category that no link refers to any more.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using Gebaerdenschule.Data.Model;

namespace Gebaerdenschule.Data.Dao
{
    class CategoryMdbDao : CategoryDaoInterface
    {

        /// <summary>
        /// All methods share this one connection, and the database path is read from Config when
        /// the object is built.
        /// </summary>
        private OleDbConnection con = new System.Data.OleDb.OleDbConnection(@"Provider=Microsoft.Jet.OLEDB.4.0;
                Data Source=" + Config.Instance.getMdbPath() + "");

        public CategoryMdbDao()
        {
            tryConnect();
        }
        /// <summary>
        /// Opening a connection that is already open throws, and any failure is caught and ignored
        /// here, so callers can call this repeatedly without checking the connection state.
        /// </summary>
        private void tryConnect()
        {
            try
            {
                con.Open();
            }
            catch
            {
                return;
            }
        }
        public void closeConnection()
        {
            con.Close();
        }

        /// <summary>
        /// Reads the names of the categories linked to the sign, stores that list on the sign and
        /// also returns it.
        /// </summary>
        public ArrayList getCategories(Gebaerde gebaerde)
        {
            tryConnect();
            String sql = "SELECT * FROM kategorie where katID in (Select katid from kartekatZuo where kid = " + gebaerde.getId() + ")";
            OleDbCommand versuch = new OleDbCommand(sql, con);
            OleDbDataReader versuchlesen = versuch.ExecuteReader();
            ArrayList kategorien = new ArrayList();
            while (versuchlesen.Read())
            {
                kategorien.Add(versuchlesen["Kategorie"].ToString());
            }

            versuchlesen.Close();
            gebaerde.setCategories(kategorien);
            closeConnection();
            return kategorien;
        }

        /// <summary>
        /// Returns every category name, sorted alphabetically by name.
        /// </summary>
        public ArrayList getAllCategories()
        {
            tryConnect();
            String sql = "SELECT * FROM kategorie order by kategorie";
            OleDbCommand versuch = new OleDbCommand(sql, con);
            OleDbDataReader versuchlesen = versuch.ExecuteReader();
            ArrayList kategorien = new ArrayList();
            while (versuchlesen.Read())
            {
                kategorien.Add(versuchlesen["Kategorie"].ToString());
            }

            versuchlesen.Close();
            closeConnection();
            return kategorien;
        }

        /// <summary>
        /// Looks up the category id by name and inserts a new kategorie row only when the lookup
        /// gives -1. It then reads the id again, so the key the database generated is returned.
        /// </summary>
        public long getOrCreateCategoryId(String category)
        {
            long result = getCategoryId(category);
            if (result >= 0)
            {
                return result;
            }

            tryConnect();
            String sqlInsert = "INSERT INTO `kategorie` (`Kategorie`) VALUES (?)";

            OleDbCommand myCommand = new OleDbCommand(sqlInsert, con);
            myCommand.Parameters.AddWithValue("@name", category);
            myCommand.ExecuteNonQuery();

            closeConnection();

            return getCategoryId(category);

        }

        /// <summary>
        /// Returns the katID of the first row whose name matches, or -1 when no row matches. The
        /// connection is left open.
        /// </summary>
        private long getCategoryId(String category)
        {
            tryConnect();
            String sql = "SELECT katID FROM kategorie where kategorie.Kategorie = ?";
            OleDbCommand versuch = new OleDbCommand(sql, con);
            versuch.Parameters.AddWithValue("@name", category);
            OleDbDataReader versuchlesen = versuch.ExecuteReader();
            while (versuchlesen.Read())
            {
                long result = long.Parse(versuchlesen["katID"].ToString());
                versuchlesen.Close();
                return result;
            }

            versuchlesen.Close();
            return -1;
        }
        public void addCategory(Gebaerde gebaerde, String category)
        {
            // A null sign or an empty name does nothing, and a name already in the sign's list is
            // not linked a second time.
            if (gebaerde == null || category.Length == 0)
            { return; }
            if (gebaerde.getCategories().Contains(category))
            { return; }

            //Gibt es den Begriff schon?...ja->Kril, nein->Neu erstellen
            long categoryId = getOrCreateCategoryId(category);
            // getCategoryId may have left the connection open, so it is closed before returning.
            if (categoryId < 0)
            { closeConnection(); return; }//ist etwas schief gelaufen
            tryConnect();
            String sqlInsert = "INSERT INTO `kartekatZuo` (`kid`, `katid`) VALUES (\"%gebaerdenId%\",\"%categoryId%\")";
            sqlInsert = sqlInsert.Replace("%gebaerdenId%", gebaerde.getId().ToString());
            sqlInsert = sqlInsert.Replace("%categoryId%", categoryId.ToString());

            OleDbCommand myCommand = new OleDbCommand(sqlInsert, con);
            myCommand.ExecuteNonQuery();

            closeConnection();


            // The in-memory list is changed only after the link insert has run.
            gebaerde.getCategories().Add(category);

        }
        public void removeCategory(Gebaerde gebaerde, String category)
        {
            if (gebaerde == null)
            { return; }
            if (!gebaerde.getCategories().Contains(category))
            { return; }

            // If the name is not in the table, the lookup gives -1 and the method ends without
            // deleting anything.
            long categoryId = getCategoryId(category);
            if (categoryId < 0)
            { closeConnection(); return; }//ist etwas schief gelaufen

            tryConnect();
            String sqlDelete = "Delete FROM `kartekatZuo` Where `kid` = %gebaerdenId% AND `katid` = %categoryId%";
            sqlDelete = sqlDelete.Replace("%gebaerdenId%", gebaerde.getId().ToString());
            sqlDelete = sqlDelete.Replace("%categoryId%", categoryId.ToString());
            OleDbCommand myCommand = new OleDbCommand(sqlDelete, con);
            myCommand.ExecuteNonQuery();

            //Jetzt die Kategorien bereinigen, die nicht mehr benötigt werden
            sqlDelete = "Delete FROM kategorie where katid not in (Select katid from `kartekatZuo`)";
            // This runs after the link delete, so it sees that link as gone. A category that is
            // still linked to another sign is kept.
            myCommand = new OleDbCommand(sqlDelete, con);
            myCommand.ExecuteNonQuery();

            closeConnection();

            gebaerde.getCategories().Remove(category);

        }

        /// <summary>
        /// Loads categories with one query for every sign in the list whose category list is still
        /// empty, instead of one query per sign.
        /// </summary>
        public void preLoadCategories(ArrayList gebaerden)
        {
            tryConnect();
            //erstmal die Ids holen, die noch nicht geladen wurden
            String sql = "";
            foreach (Gebaerde gebaerde in gebaerden)
            {
                if (gebaerde.Categories.Count == 0)
                {
                    if (sql.Length > 0)
                    { sql += ","; }
                    // Builds a comma-separated id list, so ids 3 and 7 give "3,7".
                    sql += gebaerde.getId();
                }
            }
            if (sql.Length == 0)
            { closeConnection(); return; }//Keine Karten ohne Kategorien vorhanden

            // Ordering by kid lets the loop below group the rows for each sign in a single pass.
            sql = "SELECT z.kid, k.Kategorie FROM kartekatZuo as z, kategorie as k WHERE z.katid = k.katID and z.kid in (" + sql + ") ORDER BY z.kid";
            OleDbCommand command = new OleDbCommand(sql, con);
            OleDbDataReader reader = command.ExecuteReader();
            ArrayList kategorien = new ArrayList();
            int currentGebaerdenId = -1;
            int newGebaerdenId = -1;
            while (reader.Read())
            {
                newGebaerdenId = int.Parse(reader["kid"].ToString());
                // Example: rows (3,A),(3,B),(7,C) hand [A,B] to sign 3 when kid changes to 7, and
                // [C] to sign 7 after the loop. A new list is made for each sign so that no two
                // signs share one. Signs with no link rows keep their empty list.
                if (currentGebaerdenId != newGebaerdenId)
                {
                    if (currentGebaerdenId > 0)
                    {
                        //den Kategorien dem aktuellen Gebaerdenobjekt neu zuweisen
                        assignCategories(currentGebaerdenId, kategorien, gebaerden);
                    }
                    currentGebaerdenId = newGebaerdenId;//Gebärde hat gewechselt
                    kategorien = new ArrayList();
                }
                kategorien.Add(reader["Kategorie"].ToString());
            }
            //Letzte Karte nicht vergessen
            if (currentGebaerdenId > 0)
            {
                //den Kategorien dem aktuellen Gebaerdenobjekt neu zuweisen
                assignCategories(currentGebaerdenId, kategorien, gebaerden);
            }
            reader.Close();
            closeConnection();
        }

        /// <summary>
        /// Gives the list to the first sign in the collection with a matching id. Later signs with
        /// the same id are not updated.
        /// </summary>
        private void assignCategories(int gebaerdenId, ArrayList kategorien, ArrayList gebaerden)
        {
            foreach (Gebaerde gebaerde in gebaerden)
            {
                if (gebaerde.getId() == gebaerdenId)
                {
                    gebaerde.setCategories(kategorien);
                    return;
                }
            }

        }


    }
}
