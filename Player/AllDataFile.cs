using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Microsoft.Data.Sqlite;

/// <summary>
/// The game's table database, StreamingAssets/all_data.db, as a Unity build ships it for
/// TelsaNex.HKDatabaseSqliteAdapter. Its schema is read from the game assembly: each
/// [DataManager("name")] manager gets the table "name" with its row class's columns, and each
/// other row class table_X gets the table X (the names the code's own SQL uses: "item_model" for
/// table_item_model). A column is a public field, as the adapter fills them. The tables hold only
/// the rows the start path reads (Rows); the rest of the game's content is not part of the code.
/// </summary>
public static class AllDataFile
{
    public const string FileName = "all_data.db";

    /// <summary>
    /// The rows the start path reads, each table, then column, value...: the create window's three
    /// classes (occupation: the name, description and sex it shows and sends) and each class's
    /// default part (item_model, step 0, grade 1: AppSkinMeshCombo.InitDefaultSkinMeshRender, which
    /// every dressing fills the undressed positions from). Names, texts, ids and avatars are guessed;
    /// the avatars name models the repo doesn't hold, which the engine answers with blank placeholders.
    /// </summary>
    private static readonly object[][] Rows =
    {
        new object[] { "occupation", "id", 0, "sex", 1, "name_i18n", "Knight", "profile_i18n", "Sword and shield" },
        new object[] { "occupation", "id", 100, "sex", 0, "name_i18n", "Shadow", "profile_i18n", "Daggers" },
        new object[] { "occupation", "id", 101, "sex", 1, "name_i18n", "Wizard", "profile_i18n", "Spells" },
        new object[] { "item_model", "id", 1101, "name_i18n", "Tunic", "kind", (int)HKItemDefine.ItemKind.装备类型, "equipment_position", (int)HKItemDefine.装备部位.胸甲,
            "occupation_limit", 0, "step", 0, "grade", 1, "avatar", "CH_H001_Default/Tunic" },
        new object[] { "item_model", "id", 1102, "name_i18n", "Tunic", "kind", (int)HKItemDefine.ItemKind.装备类型, "equipment_position", (int)HKItemDefine.装备部位.胸甲,
            "occupation_limit", 100, "step", 0, "grade", 1, "avatar", "CH_H002_Default/Tunic" },
        new object[] { "item_model", "id", 1103, "name_i18n", "Robe", "kind", (int)HKItemDefine.ItemKind.装备类型, "equipment_position", (int)HKItemDefine.装备部位.胸甲,
            "occupation_limit", 101, "step", 0, "grade", 1, "avatar", "CH_H003_Default/Robe" },
    };

    /// <summary>
    /// Writes the file at path, or adds to it the tables and the shipped rows (Rows) it lacks (a
    /// file of an older build keeps its tables and rows).
    /// </summary>
    public static void Make(string path, Assembly game)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
        SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder { DataSource = path, Pooling = false };
        using (SqliteConnection connection = new SqliteConnection(builder.ToString()))
        {
            connection.Open();
            using (SqliteTransaction transaction = connection.BeginTransaction())
            {
                foreach (KeyValuePair<string, Type> table in Tables(game))
                {
                    CreateTable(connection, transaction, table.Key, table.Value);
                }
                foreach (object[] row in Rows)
                {
                    InsertIfMissing(connection, transaction, row);
                }
                transaction.Commit();
            }
        }
    }

    /// <summary>
    /// Table name and row class of every table the game reads.
    /// </summary>
    public static SortedDictionary<string, Type> Tables(Assembly game)
    {
        Type[] types;
        try
        {
            types = game.GetTypes();
        }
        catch (ReflectionTypeLoadException e)
        {
            types = Array.FindAll(e.Types, t => t != null);
        }

        SortedDictionary<string, Type> tables = new SortedDictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
        foreach (Type type in types)
        {
            DataManagerAttribute attr = (DataManagerAttribute)Attribute.GetCustomAttribute(type, typeof(DataManagerAttribute), false);
            if (attr == null || string.IsNullOrEmpty(attr.tableName))
            {
                continue;
            }
            Type row = RowTypeOf(type) ?? game.GetType(attr.tableTypeName);
            if (row != null)
            {
                tables[attr.tableName] = row;
            }
        }
        foreach (Type type in types)
        {
            if (type.IsClass && !type.IsAbstract && type.Name.StartsWith("table_", StringComparison.Ordinal)
                && typeof(HKDataModelInterface).IsAssignableFrom(type))
            {
                string name = type.Name.Substring("table_".Length);
                if (!tables.ContainsKey(name))
                {
                    tables[name] = type;
                }
            }
        }
        return tables;
    }

    /// <summary>
    /// The row class of a DataBaseManager&lt;Manager, Row&gt; subclass.
    /// </summary>
    private static Type RowTypeOf(Type manager)
    {
        for (Type t = manager.BaseType; t != null; t = t.BaseType)
        {
            if (t.IsGenericType && t.GetGenericTypeDefinition().Name == "DataBaseManager`2")
            {
                return t.GetGenericArguments()[1];
            }
        }
        return null;
    }

    /// <summary>
    /// The columns the adapter fills: public instance fields of the row class itself, or with
    /// its base classes' when it carries [DataExtendParent]; fields of other types are not
    /// columns.
    /// </summary>
    public static List<KeyValuePair<string, string>> Columns(Type row)
    {
        BindingFlags flags = BindingFlags.Public | BindingFlags.Instance;
        if (row.GetCustomAttributes(typeof(DataExtendParentAttribute), false).Length == 0)
        {
            flags |= BindingFlags.DeclaredOnly;
        }
        List<KeyValuePair<string, string>> columns = new List<KeyValuePair<string, string>>();
        HashSet<string> seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        foreach (FieldInfo field in row.GetFields(flags))
        {
            string sqlType = SqlType(field.FieldType);
            if (sqlType != null && seen.Add(field.Name))
            {
                columns.Add(new KeyValuePair<string, string>(field.Name, sqlType));
            }
        }
        return columns;
    }

    private static string SqlType(Type type)
    {
        if (type == typeof(int) || type == typeof(short) || type == typeof(byte) || type == typeof(long) || type == typeof(bool))
        {
            return "INTEGER";
        }
        if (type == typeof(float) || type == typeof(double))
        {
            return "REAL";
        }
        if (type == typeof(string))
        {
            return "TEXT";
        }
        return null;
    }

    private static void CreateTable(SqliteConnection connection, SqliteTransaction transaction, string table, Type row)
    {
        List<KeyValuePair<string, string>> columns = Columns(row);
        if (columns.Count == 0)
        {
            return;
        }
        List<string> defs = columns.ConvertAll(c => Quote(c.Key) + " " + c.Value);
        using (SqliteCommand command = connection.CreateCommand())
        {
            command.Transaction = transaction;
            command.CommandText = "CREATE TABLE IF NOT EXISTS " + Quote(table) + " (" + string.Join(", ", defs) + ")";
            command.ExecuteNonQuery();
        }
    }

    /// <summary>A row (table, then column, value..., its id first) unless its table holds a row of that id.</summary>
    private static void InsertIfMissing(SqliteConnection connection, SqliteTransaction transaction, object[] row)
    {
        List<string> columns = new List<string>(), values = new List<string>();
        using (SqliteCommand command = connection.CreateCommand())
        {
            command.Transaction = transaction;
            for (int i = 1; i < row.Length; i += 2)
            {
                columns.Add(Quote((string)row[i]));
                values.Add("$v" + i);
                command.Parameters.AddWithValue("$v" + i, row[i + 1]);
            }
            string table = Quote((string)row[0]);
            command.CommandText = "INSERT INTO " + table + " (" + string.Join(", ", columns) + ") SELECT " + string.Join(", ", values)
                + " WHERE NOT EXISTS (SELECT 1 FROM " + table + " WHERE id = $v1)";
            command.ExecuteNonQuery();
        }
    }

    private static string Quote(string name)
    {
        return "\"" + name.Replace("\"", "\"\"") + "\"";
    }
}
