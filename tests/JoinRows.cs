using System;
using Microsoft.Data.Sqlite;

// The table rows the joining tests read (event bus, game parameters, monsters, skills), put in
// the data file by DataFileFixture before the game loads it.
public static class JoinRows
{
    /// <summary>
    /// The model_open row takes its id from the module enum, so it follows any renumbering of
    /// BattleOfAbyss.
    /// </summary>
    public static void Insert(SqliteConnection c)
    {
        Row(c, "model_open", "model_id", (int)HKModuleDefine.moduleType.BattleOfAbyss, "model_name_i18n", "Abyss");
        Row(c, "syzz_config", "id", 1, "reward_coin_max_day", 500, "reward_coin_succ", 40, "reward_coin_failed", 10);
        Row(c, "game_param", "name", "social_friend_limit", "value", "50");
        Row(c, "game_param", "name", "sgmy_radius", "value", "2.5");
        Row(c, "game_param", "name", "has_cdkey", "value", "1");
        Row(c, "game_param", "name", "hunt_kill_open_time", "value", "20:00-21:00");
        Row(c, "game_param", "name", "no_such_param", "value", "7");
        Row(c, "monster_model", "id", 4901, "avatarid", "Mother", "m_name_i18n", "Brood Mother", "hp_max", 800, "attack", 30);
        Row(c, "skill", "id", 1018, "skill_name_i18n", "Soul Raid", "cool_time", 6.5);
        Row(c, "skill", "id", 1001, "skill_name_i18n", "Slash", "cool_time", 0.5);
        Row(c, "monster_model", "id", 4902, "avatarid", "M_Wolf", "m_name_i18n", "Wolf", "hp_max", 120, "attack", 12);
    }

    /// <summary>Inserts one row: column, value, column, value...</summary>
    public static void Row(SqliteConnection c, string table, params object[] columnsAndValues)
    {
        using (SqliteCommand cmd = c.CreateCommand())
        {
            string columns = "", values = "";
            // Arguments must come in column/value pairs; an odd count throws
            // IndexOutOfRangeException when reading the missing last value.
            for (int i = 0; i < columnsAndValues.Length; i += 2)
            {
                columns += (i > 0 ? ", " : "") + "\"" + columnsAndValues[i] + "\"";
                // Parameters are named by the column's index, so "id", 1018, "skill_name_i18n",
                // ... binds $v0, $v2, $v4.
                values += (i > 0 ? ", " : "") + "$v" + i;
                // A null value is bound as DBNull.Value, so it is written as SQL NULL.
                cmd.Parameters.AddWithValue("$v" + i, columnsAndValues[i + 1] ?? DBNull.Value);
            }
            // Table and column names cannot be parameters, so they go into the text in double
            // quotes; only the values are bound.
            cmd.CommandText = "INSERT INTO \"" + table + "\" (" + columns + ") VALUES (" + values + ")";
            cmd.ExecuteNonQuery();
        }
    }
}
