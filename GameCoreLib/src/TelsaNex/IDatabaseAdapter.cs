using System;
using System.Collections.Generic;

namespace TelsaNex
{
    /// <summary>
    /// A database that maps the rows of a query onto instances of a row class named by its full
    /// type name.
    /// </summary>
    public interface IDatabaseAdapter
    {
        void InitData();

        void OpenDatabase(string _dbName);

        void CloseDatabase();

        List<object> GetData(string _sql, string _typeFullName);

        void GetData<T>(string _sql, string _typeFullName, Action<List<T>> _completeEvent);

        void GetSingleData<T>(string _sql, string _typeFullName, Action<T> _completeEvent);
    }
}
