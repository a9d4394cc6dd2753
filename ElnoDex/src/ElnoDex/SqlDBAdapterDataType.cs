namespace ElnoDex
{
    /// <summary>
    /// The kind of database behind HKDatabaseAdapter. The code names only Mysql, and the only
    /// adapter it holds is the SQLite one (TelsaNex.HKDatabaseSqliteAdapter), which serves it.
    /// </summary>
    public enum SqlDBAdapterDataType
    {
        Mysql,
    }
}
