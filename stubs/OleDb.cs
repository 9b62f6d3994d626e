/*
 * Stand-in for the Access database engine (Jet OLE DB) that the *MdbDao classes reach through
 * System.Data.OleDb, which Mono does not implement. Off Windows the build compiles these types
 * into the program, where they take the place of System.Data's (warning CS0436). They hand the
 * SQL as it is to SQLite (Mono.Data.Sqlite); the file that the connection string's Data Source
 * names is the database. Only the members that the DAOs call are here.
 */
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal enum OleDbType
    {
        VarBinary
    }

    internal class OleDbConnection
    {
        internal readonly SqliteConnection sqlite;

        public OleDbConnection(string connectionString)
        {
            string dataSource = "";
            foreach (string part in connectionString.Split(';'))
            {
                string[] pair = part.Split(new char[] { '=' }, 2);
                if (pair.Length == 2 && pair[0].Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                {
                    dataSource = pair[1].Trim();
                }
            }
            // As with Jet, a missing database file is an error and is not created.
            sqlite = new SqliteConnection("Data Source=" + dataSource + ";FailIfMissing=True");
        }

        /// <summary>
        /// Throws when the connection is already open, as Jet's does.
        /// </summary>
        public void Open()
        {
            sqlite.Open();
        }

        public void Close()
        {
            sqlite.Close();
        }
    }

    internal class OleDbParameter
    {
        internal readonly object value;

        public OleDbParameter(string name, OleDbType dbType, int size, ParameterDirection direction, bool isNullable,
            byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            this.value = value;
        }

        internal OleDbParameter(object value)
        {
            this.value = value;
        }
    }

    internal class OleDbParameterCollection
    {
        internal readonly List<OleDbParameter> list = new List<OleDbParameter>();

        public OleDbParameter Add(OleDbParameter parameter)
        {
            list.Add(parameter);
            return parameter;
        }

        public OleDbParameter AddWithValue(string name, object value)
        {
            return Add(new OleDbParameter(value));
        }
    }

    internal class OleDbCommand
    {
        private readonly string sql;
        private readonly OleDbConnection connection;
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand(string sql, OleDbConnection connection)
        {
            this.sql = sql;
            this.connection = connection;
        }

        public OleDbParameterCollection Parameters
        {
            get { return parameters; }
        }

        /// <summary>
        /// Jet binds each ? by position and ignores the parameter names; unnamed SQLite parameters
        /// bind the same way.
        /// </summary>
        private SqliteCommand create()
        {
            SqliteCommand command = new SqliteCommand(sql, connection.sqlite);
            foreach (OleDbParameter parameter in parameters.list)
            {
                SqliteParameter sqliteParameter = new SqliteParameter();
                sqliteParameter.Value = parameter.value;
                command.Parameters.Add(sqliteParameter);
            }
            return command;
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(create());
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = create())
            {
                return command.ExecuteNonQuery();
            }
        }
    }

    internal class OleDbDataReader
    {
        private readonly SqliteCommand command;
        private readonly SqliteDataReader reader;

        internal OleDbDataReader(SqliteCommand command)
        {
            this.command = command;
            reader = command.ExecuteReader();
        }

        public bool Read()
        {
            return reader.Read();
        }

        /// <summary>
        /// Column names are matched without regard to case, as in Jet.
        /// </summary>
        public object this[string name]
        {
            get { return reader.GetValue(reader.GetOrdinal(name)); }
        }

        public void Close()
        {
            reader.Close();
            command.Dispose();
        }
    }
}
