// Stand-in for the SQLiteDatabase asset: SQLiteDB, the one database connection (a file named
// DBName in the folder DBLocation), handed on to Microsoft.Data.Sqlite.
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Data.Sqlite;

namespace SQLiteDatabase
{
    public class SQLiteDB : IDisposable
    {
        // Named only in the generated hot-fix bridge's signatures; no other line of the game uses their members.
        public enum DB_DataType
        {
        }

        public class DB_Field
        {
        }

        public class DB_Condition
        {
        }

        public class DB_ConditionPair
        {
        }

        static readonly SQLiteDB instance = new SQLiteDB();

        SqliteConnection connection;

        public static SQLiteDB Instance
        {
            get { return instance; }
        }

        public string DBName { get; set; }

        public string DBLocation { get; set; }

        // Whether the file that DBLocation and DBName name is there.
        public bool Exists
        {
            get { return File.Exists(DatabasePath(DBName)); }
        }

        /// <summary>
        /// Opens the file dbName in DBLocation and makes it the database queries run on. An open
        /// connection to it is kept unless reopen is true. A missing file or a failed open is
        /// reported to SQLiteEventListener and leaves no connection.
        /// </summary>
        public void ConnectToDefaultDatabase(string dbName, bool reopen)
        {
            if (connection != null && !reopen && dbName == DBName)
            {
                return;
            }
            Close();
            DBName = dbName;
            string path = DatabasePath(dbName);
            if (!File.Exists(path))
            {
                SQLiteEventListener.Error("database file not found: " + path);
                return;
            }
            try
            {
                SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
                builder.DataSource = path;
                builder.Mode = SqliteOpenMode.ReadWrite;
                connection = new SqliteConnection(builder.ToString());
                connection.Open();
            }
            catch (SqliteException e)
            {
                Close();
                SQLiteEventListener.Error(e.Message);
            }
        }

        /// <summary>
        /// Runs sql and gives its rows; null (after telling SQLiteEventListener) when there is no
        /// open database or the SQL fails.
        /// </summary>
        public DBReader ExecuteReader(string sql)
        {
            if (connection == null)
            {
                SQLiteEventListener.Error("no open database for: " + sql);
                return null;
            }
            try
            {
                using (SqliteCommand command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        string[] columnNames = new string[reader.FieldCount];
                        for (int i = 0; i < columnNames.Length; i++)
                        {
                            columnNames[i] = reader.GetName(i);
                        }
                        List<object[]> rows = new List<object[]>();
                        while (reader.Read())
                        {
                            object[] row = new object[reader.FieldCount];
                            reader.GetValues(row);
                            rows.Add(row);
                        }
                        return new DBReader(columnNames, rows);
                    }
                }
            }
            catch (SqliteException e)
            {
                SQLiteEventListener.Error(e.Message + " (" + sql + ")");
                return null;
            }
        }

        // Closes the connection; ConnectToDefaultDatabase may open one again.
        public void Dispose()
        {
            Close();
        }

        string DatabasePath(string dbName)
        {
            return Path.Combine(DBLocation ?? string.Empty, dbName ?? string.Empty);
        }

        void Close()
        {
            if (connection != null)
            {
                connection.Dispose();
                connection = null;
            }
        }
    }
}
