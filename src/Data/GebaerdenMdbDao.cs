/*
 * Reads and writes signs stored in an Access database over one Jet OLE DB connection per instance,
 * which the constructor opens and every query method tries to open again before it runs. Rows of
 * the karte table become Gebaerde objects, joined to their set name and, in getAllGebaerden, to
 * category names, which come as one row per category and are merged by id. save inserts or updates
 * a row and, after an insert, finds the new id by matching every column it wrote. getIndex does
 * not query the database; it builds the All index from the list Config returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.IO;

namespace Gebaerdenschule.Data
{
    class GebaerdenMdbDao : GebaerdenDaoInterface
    {
        /// <summary>
        /// The path is read from Config once, when the instance is created, so a later change there
        /// does not reach this connection.
        /// </summary>
        private OleDbConnection con = new OleDbConnection(@"Provider=Microsoft.Jet.OLEDB.4.0;
                Data Source=" + Config.Instance.getMdbPath());
   
        public GebaerdenMdbDao()
        {
            tryConnect();
        }

        /// <summary>
        /// Open throws when the connection is already open, so calling this before each query
        /// leaves an open connection as it is and reopens a closed one; any other failure to open
        /// is also swallowed and only surfaces when the next command executes.
        /// </summary>
        private void tryConnect()
        {
            try
            {
                con.Open();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Any later query method reopens the connection through tryConnect.
        /// </summary>
        public void closeConnection()
        {
            con.Close();
        }

        public ArrayList getAllGebaerdenOLD()
        {
            tryConnect();
            // The RIGHT JOIN keeps every karte row, even one whose setid matches no set; its
            // setName is then DBNull, which ToString turns into "".
            String sqlString = "SELECT karte.*, set.SetName FROM [set] RIGHT JOIN karte ON set.sid = karte.setid order by name;";
            OleDbCommand cmd = new OleDbCommand(sqlString, con);
            OleDbDataReader reader = cmd.ExecuteReader();
            ArrayList ret = new ArrayList();
            
            while (reader.Read())
            {
                Gebaerde gebaerde = new Gebaerde();
                long id;
                // TryParse leaves id at 0 when the column does not parse as a number.
                long.TryParse(reader["id"].ToString(), out id);
                gebaerde.setId(id);
                gebaerde.setTitle(reader["name"].ToString());
                gebaerde.setSymbolImageName(reader["logo"].ToString());
                gebaerde.setSoundFileName(reader["mp3"].ToString());
                gebaerde.setPhoto1ImageName(reader["bild"].ToString());
                gebaerde.setPhoto2ImageName(reader["bild2"].ToString());
                gebaerde.setSetName(reader["setName"].ToString());
                gebaerde.setStringIdentifier(reader["stringIdentifier"].ToString());
                ret.Add(gebaerde);
            }

            reader.Close();
            return ret;
        }

        /// <summary>
        /// The joins yield one row per card and category, plus one row with an empty kategorieName
        /// for a card without any. For example, card 7 in categories A and B gives two rows: the
        /// first creates the object and adds A, the second finds 7 in the dictionary and adds B.
        /// There is no ORDER BY, so rows arrive in no set order.
        /// </summary>
        public Dictionary<long, Gebaerde> getAllGebaerden()
        {
            tryConnect();
            String sqlString = "SELECT karte.*, [set].[SetName], [kategorie].[Kategorie] as kategorieName FROM [set] RIGHT JOIN (kategorie RIGHT JOIN (karte LEFT JOIN kartekatZuo ON [karte].[id]=[kartekatZuo].[kid]) ON [kategorie].[katID]=[kartekatZuo].[katid]) ON [set].[sid]=[karte].[setid];";
            OleDbCommand cmd = new OleDbCommand(sqlString, con);
            OleDbDataReader reader = cmd.ExecuteReader();
            Dictionary<long, Gebaerde> ret = new Dictionary<long, Gebaerde>();

            while (reader.Read())
            {
                long id;
                long.TryParse(reader["id"].ToString(), out id);

                Gebaerde gebaerde = null;
                if (ret.ContainsKey(id))
                {
                    ret.TryGetValue(id, out gebaerde);
                } 
                // Only the first row of an id builds the object; later rows for it just add their
                // category.
                if (gebaerde == null) {
                    gebaerde = new Gebaerde();
                    gebaerde.setId(id);
                    gebaerde.setTitle(reader["name"].ToString());
                    gebaerde.setSymbolImageName(reader["logo"].ToString());
                    gebaerde.setSoundFileName(reader["mp3"].ToString());
                    gebaerde.setPhoto1ImageName(reader["bild"].ToString());
                    gebaerde.setPhoto2ImageName(reader["bild2"].ToString());
                    gebaerde.setSetName(reader["setName"].ToString());
                    gebaerde.setStringIdentifier(reader["stringIdentifier"].ToString());
                    ret.Add(id, gebaerde);
                    // Every category row of this id is read in this same pass, so the list is
                    // complete once the loop ends.
                    gebaerde.setCategoriesLoaded(true);
                }

                // A card with no category gets DBNull here, which becomes "", so it is kept
                // without adding a category.
                String kategorieName = reader["kategorieName"].ToString();
                if (kategorieName != null && kategorieName != "") {
                    gebaerde.Categories.Add(kategorieName);
                }

            }
            reader.Close();
            return ret;
        }

        /// <summary>
        /// OLE DB binds ? placeholders by position, not by name, so the single value added fills
        /// the single ?. Results are sorted by name, and set name and string identifier are not
        /// filled, since only karte columns are selected.
        /// </summary>
        public ArrayList getGebaerdenByKategorie(String kategorieName)
        {
            tryConnect();

            String sqlString = "SELECT * FROM karte where id in (Select z.kid from kartekatZuo as z, kategorie as k where z.katid = k.katid and k.kategorie = ?) ORDER BY name";
            
            OleDbCommand cmd = new OleDbCommand(sqlString, con);
            cmd.Parameters.AddWithValue("@kategorie", kategorieName ?? "");
            OleDbDataReader reader = cmd.ExecuteReader();
            ArrayList ret = new ArrayList();
            
            while (reader.Read())
            {
                Gebaerde gebaerde = new Gebaerde();
                long id;
                long.TryParse(reader["id"].ToString(), out id);
                gebaerde.setId(id);
                gebaerde.setTitle(reader["name"].ToString());
                gebaerde.setSymbolImageName(reader["logo"].ToString());
                gebaerde.setSoundFileName(reader["mp3"].ToString());
                gebaerde.setPhoto1ImageName(reader["bild"].ToString());
                gebaerde.setPhoto2ImageName(reader["bild2"].ToString());
                ret.Add(gebaerde);
            }

            reader.Close();
            return ret;
        }

        /// <summary>
        /// The id becomes -1 so that a later save of the same object inserts it as a new row.
        /// </summary>
        public void delete(Gebaerde gebaerde)
        {
            tryConnect();
            String sqlString = "DELETE FROM `karte` WHERE `id` = " + gebaerde.getId();
            OleDbCommand cmd = new OleDbCommand(sqlString, con);
            cmd.ExecuteNonQuery();
            gebaerde.setId(-1);
        }

        /// <summary>
        /// A negative id marks a sign not yet stored. Placeholders are bound by position, so the
        /// five values must be added in the order of the column list, which is the same for the
        /// insert and the update. Null fields are written as "", the same substitution
        /// getGebaerdenID uses, so the lookup after an insert compares equal values.
        /// </summary>
        public void save(Gebaerde gebaerde)
        {
            tryConnect();

            String sqlString = "";

            if (gebaerde.getId() < 0)
            {
                //insert
                sqlString = "INSERT INTO `karte` (`name`, `logo`, `bild`, `bild2`, `mp3`) VALUES (?, ?, ?, ?, ?)";
            }
            else
            {
                //update
                sqlString = "UPDATE `karte` SET `name` = ?, `logo` = ?, `bild` = ?, `bild2` = ?, `mp3` = ? WHERE (`id` = %id%)";
                // Only the id is written into the text; the other values go through the ?
                // parameters.
                sqlString = sqlString.Replace("%id%", gebaerde.getId().ToString());
            }

            OleDbCommand cmd = new OleDbCommand(sqlString, con);
            cmd.Parameters.AddWithValue("@name", gebaerde.getTitle() ?? "");
            cmd.Parameters.AddWithValue("@logo", gebaerde.getSymbolImageName() ?? "");
            cmd.Parameters.AddWithValue("@bild", gebaerde.getPhoto1ImageName() ?? "");
            cmd.Parameters.AddWithValue("@bild2", gebaerde.getPhoto2ImageName() ?? "");
            cmd.Parameters.AddWithValue("@mp3", gebaerde.getSoundFileName() ?? "");

            cmd.ExecuteNonQuery();
            if (gebaerde.getId() < 0)
            {
                // If two rows hold the same five values, the first one the reader returns is
                // taken; if none matches, the id becomes -1 again.
                gebaerde.setId(getGebaerdenID(gebaerde));
            }
        }

        /// <summary>
        /// Returns from inside the loop, so at most one row is read; -1 when nothing matches.
        /// </summary>
        private long getGebaerdenID(Gebaerde gebaerde)
        {
            tryConnect();
            
            String sqlString = "SELECT id FROM karte where `name` = ? and `logo` = ? and `bild` = ? and `bild2` = ? and `mp3` = ?";
            OleDbCommand cmd = new OleDbCommand(sqlString, con);
            cmd.Parameters.AddWithValue("@name", gebaerde.getTitle() ?? "");
            cmd.Parameters.AddWithValue("@logo", gebaerde.getSymbolImageName() ?? "");
            cmd.Parameters.AddWithValue("@bild", gebaerde.getPhoto1ImageName() ?? "");
            cmd.Parameters.AddWithValue("@bild2", gebaerde.getPhoto2ImageName() ?? "");
            cmd.Parameters.AddWithValue("@mp3", gebaerde.getSoundFileName() ?? "");
            OleDbDataReader reader = cmd.ExecuteReader();

            while (reader.Read())
            {
                long id;
                long.TryParse(reader["id"].ToString(), out id);
                reader.Close();
                return id;
            }

            reader.Close();
            return -1;
        }

        /// <summary>
        /// Returns the first row for this id, or null when there is none; the object's id is taken
        /// from the argument, not from the row.
        /// </summary>
        public Gebaerde getGebaerdeByID(long id)
        {
            tryConnect();

            String sqlString = "SELECT karte.*, set.SetName FROM [set] RIGHT JOIN karte ON set.sid = karte.setid where `id` = " + id + " order by name";

            OleDbCommand cmd = new OleDbCommand(sqlString, con);
            OleDbDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                Gebaerde gebaerde = new Gebaerde();
                gebaerde.setId(id);
                gebaerde.setTitle(reader["name"].ToString());
                gebaerde.setSymbolImageName(reader["logo"].ToString());
                gebaerde.setSoundFileName(reader["mp3"].ToString());
                gebaerde.setPhoto1ImageName(reader["bild"].ToString());
                gebaerde.setPhoto2ImageName(reader["bild2"].ToString());
                gebaerde.setSetName(reader["setName"].ToString());
                gebaerde.setStringIdentifier(reader["stringIdentifier"].ToString());
                reader.Close();
                return gebaerde;
            }
            reader.Close();

            return null;
        }

        /// <summary>
        /// Reads the whole symbol image file into memory and writes it into the symbolImage column
        /// of the row with this sign's id; FileStream throws if the file cannot be opened.
        /// </summary>
        public void saveGebaerdenImagesToOleDbBlob(Gebaerde gebaerde)
        {
            tryConnect();
            OleDbCommand updateCommand = new OleDbCommand("UPDATE karte SET symbolImage=? WHERE id=" + gebaerde.getId(), con);
            
            FileStream fStream   = new FileStream(gebaerde.getSymbolImagePath(), FileMode.Open, FileAccess.Read);
            Byte[] myByteArray = new Byte[fStream.Length];
            fStream.Read(myByteArray, 0, myByteArray.Length);
            fStream.Close();

            // Declared as VarBinary with a size equal to the file length, holding the byte array
            // as its value.
            OleDbParameter updateParameter =new OleDbParameter("@Picture", OleDbType.VarBinary , myByteArray.Length , ParameterDirection.Input , false , 0 , 0 , null , DataRowVersion.Current , myByteArray ); 
            updateCommand.Parameters.Add(updateParameter);
            updateCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Explicit interface implementation with an empty body: saving an index has no effect here
        /// and can only be called through the interface type.
        /// </summary>
        void GebaerdenDaoInterface.saveIndex(GebaerdenIndex index)
        {
        }

        /// <summary>
        /// For IndexTypes.All the index gets the string identifier of each sign in
        /// Config.Instance.getGebaerden(); for any other type only the type and name are set and
        /// the list stays as the constructor left it.
        /// </summary>
        public GebaerdenIndex getIndex(GebaerdenIndex.IndexTypes indexType, String indexName)
        {
            GebaerdenIndex ret = new GebaerdenIndex();
            ret.IndexType = indexType;
            ret.IndexName = indexName;

            if (indexType == GebaerdenIndex.IndexTypes.All) {
                ArrayList allGebaerden = Config.Instance.getGebaerden();
                foreach(Gebaerde gebaerde in allGebaerden) {
                    ret.Gebaerden.Add(gebaerde.getStringIdentifier());
                }
            }

            return ret;
        }

    }
}
