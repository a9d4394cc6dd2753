// Stand-in for the SQLiteDatabase asset: DBReader, the rows of one query, read one at a time by
// column name. The rows are taken in whole when the query runs, so no statement stays open.
using System;
using System.Collections.Generic;

namespace SQLiteDatabase
{
    public class DBReader
    {
        readonly Dictionary<string, int> columns;
        readonly List<object[]> rows;
        int current = -1;

        // Column names compare as SQLite compares them, without regard to case.
        internal DBReader(string[] columnNames, List<object[]> rows)
        {
            columns = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < columnNames.Length; i++)
            {
                columns[columnNames[i]] = i;
            }
            this.rows = rows;
        }

        // Moves to the next row; false once the rows are used up.
        public bool Read()
        {
            if (current < rows.Count)
            {
                current++;
            }
            return current < rows.Count;
        }

        /// <summary>
        /// The current row's value in the named column (DBNull.Value for SQL NULL), or null when the
        /// query has no such column.
        /// </summary>
        public object GetValue(string column)
        {
            if (current < 0 || current >= rows.Count)
            {
                throw new InvalidOperationException("No current row; call Read first.");
            }
            int index;
            return columns.TryGetValue(column, out index) ? rows[current][index] : null;
        }

        // The value as text; null for SQL NULL or a missing column.
        public string GetStringValue(string column)
        {
            object value = GetValue(column);
            return value == null || value == DBNull.Value ? null : Convert.ToString(value);
        }
    }
}
