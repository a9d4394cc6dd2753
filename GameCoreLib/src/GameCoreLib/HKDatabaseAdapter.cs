using System.Collections.Generic;
using ElnoDex;
using TelsaNex;

namespace GameCoreLib
{
    /// <summary>
    /// The database of AppDBSqlComponent: picks the adapter for a database kind and hands queries
    /// on to it, mapping each row onto the row class T.
    /// </summary>
    public class HKDatabaseAdapter
    {
        private IDatabaseAdapter adapter;

        public SqlDBAdapterDataType DataType { get; private set; }

        public void InitData(SqlDBAdapterDataType _type)
        {
            DataType = _type;
            // SQLite is the only adapter the code holds; it reads StreamingAssets/all_data.db.
            adapter = new HKDatabaseSqliteAdapter();
            adapter.InitData();
        }

        public void OpenDatabase(string _dbName)
        {
            if (adapter != null)
            {
                adapter.OpenDatabase(_dbName);
            }
        }

        public void CloseDatabase()
        {
            if (adapter != null)
            {
                adapter.CloseDatabase();
            }
        }

        /// <summary>
        /// All rows of the query, or null when there is no adapter or no reader.
        /// </summary>
        public List<T> GetDatas<T>(string _sql)
        {
            List<T> result = null;
            if (adapter != null)
            {
                adapter.GetData<T>(_sql, typeof(T).FullName, _rows => result = _rows);
            }
            return result;
        }

        /// <summary>
        /// The first row of the query, or null when there is none.
        /// </summary>
        public T GetSingleData<T>(string _sql)
        {
            T result = default(T);
            if (adapter != null)
            {
                adapter.GetSingleData<T>(_sql, typeof(T).FullName, _row => result = _row);
            }
            return result;
        }
    }
}
