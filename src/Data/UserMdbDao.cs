/*
 * Stores users in the nutzer table and their assigned signs in nutzerkartestatistik, over its own
 * Jet connection opened the same way as in GebaerdenMdbDao. getAllUser loads each user and then
 * runs a second query per user for the ids of assigned signs, resolving each through
 * Config.Instance.getGebaerde. save inserts or updates and, after an insert, reads the uid back by
 * name and picture. addGebaerde and removeGebaerde change the link table after checking the user's
 * in-memory list.
 */
using System;
using System.Data.OleDb;
using System.Collections;

namespace Gebaerdenschule.Data
{
    class UserMdbDao : UserDaoInterface
    {
        /// <summary>
        /// The path is read from Config once, at construction.
        /// </summary>
        private OleDbConnection con = new OleDbConnection(@"Provider=Microsoft.Jet.OLEDB.4.0;
                Data Source=" + Config.Instance.getMdbPath());
   
        public UserMdbDao()
        {
            tryConnect();
        }

        /// <summary>
        /// Open throws when already open, so this keeps an open connection and reopens a closed
        /// one; other open failures are swallowed too.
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

        public void closeConnection()
        {
            con.Close();
        }

        /// <summary>
        /// Two readers are open at once on con: the outer one over nutzer and, for each user, the
        /// inner one over the link table. Users are sorted by name.
        /// </summary>
        public ArrayList getAllUser()
        {
            tryConnect();
            String sqlString = "SELECT nutzer.* FROM nutzer order by name;";
            OleDbCommand cmd = new OleDbCommand(sqlString, con);
            OleDbDataReader reader = cmd.ExecuteReader();
            ArrayList ret = new ArrayList();

            while (reader.Read())
            {
                User user = new User();
                long id;
                long.TryParse(reader["uid"].ToString(), out id);
                user.setId(id);
                user.Name = reader["Name"].ToString();

                String sqlString2 = "SELECT id FROM karte where id in (Select kid from nutzerkartestatistik where uid = " + id + ")";
                OleDbCommand cmd2 = new OleDbCommand(sqlString2, con);
                OleDbDataReader reader2 = cmd2.ExecuteReader();
                ArrayList list = new ArrayList();
                new GebaerdenMdbDao();

                while (reader2.Read())
                {
                    long gebaerdenId = -1;
                    long.TryParse(reader2["id"].ToString(), out gebaerdenId);
                    // Signs are taken from Config by id rather than built from the row, so the
                    // list holds the objects Config keeps for those ids.
                    list.Add(Config.Instance.getGebaerde(gebaerdenId));
                }

                user.setUserGebaerden(list);
                reader2.Close();
                ret.Add(user);
            }

            reader.Close();
            return ret;
        }

        /// <summary>
        /// The uid becomes -1 so that a later save inserts the user again; link rows are not
        /// touched here.
        /// </summary>
        public void delete(User user)
        {
            tryConnect();
            String sqlString = "DELETE FROM `nutzer` WHERE `uid` = " + user.getId();
            OleDbCommand cmd = new OleDbCommand(sqlString, con);
            cmd.ExecuteNonQuery();
            user.setId(-1);
        }

        /// <summary>
        /// Parameters are bound by position, so name must be added before bild to match both
        /// statements.
        /// </summary>
        public void save(User user)
        {
            tryConnect();

            String sqlString = "";

            if (user.getId() < 0)
            {
                //insert
                sqlString = "INSERT INTO `nutzer` (`name`, `bild`) VALUES (?, ?)";
            }
            else
            {
                //update
                sqlString = "UPDATE `nutzer` SET `name` = ?, `bild` = ? WHERE (`uid` = %id%)";
                sqlString = sqlString.Replace("%id%", user.getId().ToString());
            }

            OleDbCommand cmd = new OleDbCommand(sqlString, con);
            cmd.Parameters.AddWithValue("@name", user.Name ?? "");
            cmd.Parameters.AddWithValue("@bild", user.Bild ?? "");

            cmd.ExecuteNonQuery();
            if (user.getId() < 0)
            {
                // Two users with the same name and picture resolve to the first uid the reader
                // returns; -1 if none matches.
                user.setId(getUserID(user));
            }
        }

        private long getUserID(User user)
        {
            tryConnect();

            String sqlString = "SELECT uid FROM nutzer where `Name` = ? and `Bild` = ?";
            OleDbCommand cmd = new OleDbCommand(sqlString, con);
            cmd.Parameters.AddWithValue("@name", user.Name ?? "");
            cmd.Parameters.AddWithValue("@bild", user.Bild ?? "");
            OleDbDataReader reader = cmd.ExecuteReader();

            while (reader.Read())
            {
                long id;
                long.TryParse(reader["uid"].ToString(), out id);
                reader.Close();
                return id;
            }

            reader.Close();
            return -1;
        }

        /// <summary>
        /// Contains checks the in-memory list, which this method does not change, so it only blocks
        /// a duplicate link when the caller keeps that list current.
        /// </summary>
        public void addGebaerde(User user, Gebaerde gebaerde)
        {
            if (user.getUserGebaerden().Contains(gebaerde))
                return;

            tryConnect();
            String sqlString = "INSERT INTO `nutzerkartestatistik` (`uid`, `kid`) VALUES (%userId%, %gebaerdenId%)";
            sqlString = sqlString.Replace("%userId%", user.getId().ToString());
            sqlString = sqlString.Replace("%gebaerdenId%", gebaerde.getId().ToString());

            OleDbCommand cmd = new OleDbCommand(sqlString, con);

            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Like addGebaerde, it relies on the in-memory list and leaves that list unchanged after
        /// deleting the link row.
        /// </summary>
        public void removeGebaerde(User user, Gebaerde gebaerde)
        {
            if (!user.getUserGebaerden().Contains(gebaerde))
                return;

            tryConnect();
            String sqlString = "DELETE FROM `nutzerkartestatistik` WHERE `uid`= %userId% and `kid`= %gebaerdenId%";
            sqlString = sqlString.Replace("%userId%", user.getId().ToString());
            sqlString = sqlString.Replace("%gebaerdenId%", gebaerde.getId().ToString());

            OleDbCommand cmd = new OleDbCommand(sqlString, con);

            cmd.ExecuteNonQuery();
        }


    }
}
