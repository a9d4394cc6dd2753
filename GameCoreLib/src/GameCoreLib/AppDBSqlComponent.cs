namespace GameCoreLib
{
    using CatLib;
    using ElnoDex;
    using System.Collections.Generic;

    public class AppDBSqlComponent : AComponent
    {
        /// <summary>
        /// Query results are cached by their exact SQL text, so two strings that differ only in
        /// spacing or case are cached separately. At most 100 entries are kept.
        /// </summary>
        private LruCache<string, object> DataCaches = new LruCache<string, object>(100);

        public HKDatabaseAdapter databaseAdapter { get; set; }

        public void Init()
        {
            if (this.databaseAdapter == null)
            {
                this.databaseAdapter = new HKDatabaseAdapter();
                SqlDBAdapterDataType mysql = SqlDBAdapterDataType.Mysql;
                this.databaseAdapter.InitData(mysql);
                // Only runs when no adapter has been set, so an adapter assigned before Init is
                // kept as it is.
                this.databaseAdapter.OpenDatabase(string.Empty);
            }
        }

        public T Query<T>(string _sql) where T : class, HKDataModelInterface
        {
            if(string.IsNullOrEmpty(_sql))
            {
                return default(T);
            }

            object cacheData = DataCaches.Get(_sql);
            // A null result is never cached, so a query that finds nothing goes to the database
            // again on every call.
            if(cacheData is T)
            {
                // One cache holds both single rows and lists under the same key. An entry of
                // another type is not used here and the database is queried instead.
                return (T)cacheData;
            }

            if(null == databaseAdapter)
            {
                return default(T);
            }

            T rsp = databaseAdapter.GetSingleData<T>(_sql);
            if(null != rsp && null == cacheData)
            {
                DataCaches.Add(_sql, rsp);
            }

            return rsp;
        }

        public List<T> QueryArray<T>(string _sql) where T : class, HKDataModelInterface
        {
            if (string.IsNullOrEmpty(_sql))
            {
                return null;
            }

            object cacheData = DataCaches.Get(_sql);
            if (cacheData is List<T>)
            {
                // Same shared cache as Query. A single row cached under this SQL is not used here
                // and the database is queried instead.
                return (List<T>)cacheData;
            }

            if (null == databaseAdapter)
            {
                return null;
            }

            List<T> rsp = databaseAdapter.GetDatas<T>(_sql);
            if (null != rsp && null == cacheData)
            {
                DataCaches.Add(_sql, rsp);
            }

            return rsp;
        }
    }
}
