/*
 * Reads and writes name/value pairs in the konfig table of an Access database through one OLE DB
 * connection per instance. Each call opens the connection through tryConnect and closes it when
 * done, so one instance can serve many calls.
 */
using System;
using System.Data.OleDb;

using Gebaerdenschule.Data;

namespace Gebaerdenschule.Data.Dao
{
class ConfigMdbDao : ConfigDaoInterface
{

    /// <summary>
    /// The Jet 4.0 provider and the database path from Config are fixed when the instance is
    /// created.
    /// </summary>
    private OleDbConnection con = new OleDbConnection(@"Provider=Microsoft.Jet.OLEDB.4.0;
                Data Source=" + Config.Instance.getMdbPath());
    public ConfigMdbDao()
    {
        tryConnect();
    }

    /// <summary>
    /// try to (re)connect
    /// </summary>
    private void tryConnect()
    {
        // Any open failure is swallowed, including the InvalidOperationException an already open
        // connection throws, so a failed open only shows up when a command runs.
        try
        {
            con.Open();
        }
        catch (Exception)
        {
        }

    }

    /// <summary>
    /// close connection
    /// </summary>
    public void closeConnection()
    {
        con.Close();
    }

    public string getProperty(string name)
    {
        string value = "";
        try
        {
            tryConnect();
            // OLE DB binds ? markers by position, so the parameter name below is only a label.
            string sqlCode = "SELECT wert FROM konfig where eigenschaft=?";
            OleDbCommand cmd;
            cmd = new OleDbCommand(sqlCode, con);
            cmd.Parameters.AddWithValue("@eigenschaft", name ?? "");

            OleDbDataReader odr = cmd.ExecuteReader();

            // If several rows match, the last one read wins; no match, or any error above, returns
            // the empty string.
            while (odr.Read())
            {
                value = odr["wert"].ToString();
            }

            odr.Close();
            closeConnection();

        }
        catch (Exception)
        {
            closeConnection();
        }

        return value;
    }

    /// <summary>
    /// The delete keeps one row per name. Exceptions propagate after the connection is closed,
    /// and an insert failure leaves the name with no row.
    /// </summary>
    public void setProperty(string name, string value)
    {
        tryConnect();
        string sqlCode = "delete from konfig where eigenschaft=?";
        string sqlCode2 = "Insert into konfig (`eigenschaft`, `wert`) VALUES (?,?)";

        try
        {
            OleDbCommand cmd;
            cmd = new OleDbCommand(sqlCode, con);
            cmd.Parameters.AddWithValue("@eigenschaft", name ?? "");

            // Runs before the insert so the table holds one row per name.
            cmd.ExecuteNonQuery();
            cmd = new OleDbCommand(sqlCode2, con);
            cmd.Parameters.AddWithValue("@eigenschaft", name ?? "");
            cmd.Parameters.AddWithValue("@wert", value ?? "");

            cmd.ExecuteNonQuery();
        }
        finally
        {
            closeConnection();
        }
    }
}
/* end of class  ConfigMdbDao */
}
