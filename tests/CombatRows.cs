/*
 * Writes the skill, buff, monster and bullet rows whose ids the combat tests use, each through
 * JoinRows.Row as a table name followed by column and value pairs.
 */
using Microsoft.Data.Sqlite;

// The table rows the combat tests read, put in the data file with the others.
public static class CombatRows
{
    public static void Insert(SqliteConnection c)
    {
        // Cleave is the normal attack the tests give the hero through 100303 and that the attack
        // button casts.
        JoinRows.Row(c, "skill", "id", 9011, "skill_name_i18n", "Cleave", "skill_icon", "icon_9011", "cool_time", 0.5, "combo_index", 1);
        JoinRows.Row(c, "buff", "id", 9101, "buff_level", 1, "name_i18n", "Stone Skin", "time_type", 3, "head_icon", "buff_9101");
        // Only level 2 of this buff has a row, so the level 7 a test sends finds no row.
        JoinRows.Row(c, "buff", "id", 9102, "buff_level", 2, "name_i18n", "Haste", "time_type", 1, "head_icon", "buff_9102");
        JoinRows.Row(c, "buff", "id", 9103, "buff_level", 1, "name_i18n", "Frost", "type", (int)HKBuffDefine.HKBuffType.BingDong, "time_type", 1, "head_icon", "buff_9103");
        // War Cry raises attack by 20% for 10 seconds, and the test expects a second cast to
        // refresh the one kept.
        JoinRows.Row(c, "buff", "id", 9104, "buff_level", 1, "name_i18n", "War Cry", "type", (int)HKBuffDefine.HKBuffType.GongJiQiangHua, "time_type", 3, "continued_time", 10, "parmams", "20", "overlayType", 2, "head_icon", "buff_9104");
        // A reach of 3 lets the robot cast once it stands 2 away, and the cool time of 4 stops a
        // second cast.
        JoinRows.Row(c, "skill", "id", 9031, "skill_name_i18n", "Lunge", "spell_type", "0", "spell_attack_distance", 3, "cool_time", 4);
        JoinRows.Row(c, "monster_model", "id", 9401, "avatarid", "Static", "m_name_i18n", "Crate", "hp_max", 1);
        JoinRows.Row(c, "monster_model", "id", 9402, "avatarid", "M_Ghoul", "m_name_i18n", "Ghoul", "hp_max", 300);
        JoinRows.Row(c, "bullet", "id", 9501, "avatar", "Bullet_Soul", "speed", 10, "max_duration", 0.5);
        JoinRows.Row(c, "skill", "id", 9021, "skill_name_i18n", "Quake", "skill_icon", "icon_9021", "cool_time", 8);
    }
}
