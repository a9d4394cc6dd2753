/*
 * Adds the boss, monster, shop, task, module and parameter rows that the team instance tests read.
 * Each JoinRows.Row call takes the connection and a table name, followed by alternating column
 * names and values.
 */
using Microsoft.Data.Sqlite;

// The table rows the team instance tests read, put in the data file by DataFileFixture.
public static class TeamRows
{
    public static void Insert(SqliteConnection c)
    {
        // Boss configs 3101 and 3102 refer to monster rows 4911 and 4912 through monster_model_id;
        // the monster rows are added below.
        JoinRows.Row(c, "liexi_boss_config", "id", 3101, "type", 3, "monster_model_id", 4911, "level_limit", 20, "ui_postion", "0#0#0", "ui_angle", "0#0#0");
        JoinRows.Row(c, "liexi_boss_config", "id", 3102, "type", 3, "monster_model_id", 4912, "level_limit", 25, "ui_postion", "0#0#0", "ui_angle", "0#0#0");
        JoinRows.Row(c, "monster_model", "id", 4911, "avatarid", "M_Ogre", "m_name_i18n", "Noble Ogre", "hp_max", 900);
        JoinRows.Row(c, "monster_model", "id", 4912, "avatarid", "M_Lich", "m_name_i18n", "Noble Lich", "hp_max", 900);
        // The id is cast from the game's enum, so the row matches the value the code looks up.
        JoinRows.Row(c, "shop_multi_type", "id", (int)HKMallDefine.MallType.Shikong, "treasure_icon_id", 1, "red_point_rule", 1000000);
        JoinRows.Row(c, "recharge_shop", "id", 10, "name_i18n", "Life Card");
        JoinRows.Row(c, "recharge_shop", "id", 11, "name_i18n", "God Card");
        JoinRows.Row(c, "recharge_shop", "id", 12, "name_i18n", "Sniper Card");
        // items_id is an empty string, not NULL.
        JoinRows.Row(c, "cbdg_task", "id", 6201, "type", 1, "items_id", "", "condition_type", 1, "num", 5);
        JoinRows.Row(c, "cbdg_task", "id", 6202, "type", 1, "items_id", "", "condition_type", 1, "num", 3);
        // Monsters 4921 and 4922 have no liexi_boss_config row here.
        JoinRows.Row(c, "monster_model", "id", 4921, "avatarid", "M_Titan", "m_name_i18n", "Frost Titan", "hp_max", 90000);
        JoinRows.Row(c, "monster_model", "id", 4922, "avatarid", "M_Wyrm", "m_name_i18n", "Ember Wyrm", "hp_max", 90000);
        // This row sets only a name; the next three also set tip text and a window id. RiftNoble
        // has no unlock_level.
        JoinRows.Row(c, "model_open", "model_id", (int)HKModuleDefine.moduleType.DuoBao, "model_name_i18n", "Treasure Hunt");
        JoinRows.Row(c, "model_open", "model_id", (int)HKModuleDefine.moduleType.Ruins, "model_name_i18n", "Ruins", "tip_desc_i18n", "", "unlock_level", 50, "model_window_id", (int)HKUIDefine.WindowType.RuinsWindow);
        JoinRows.Row(c, "model_open", "model_id", (int)HKModuleDefine.moduleType.RiftInfernal, "model_name_i18n", "Infernal Rift", "tip_desc_i18n", "", "unlock_level", 10, "model_window_id", (int)HKUIDefine.WindowType.RiftInfernalWindow);
        JoinRows.Row(c, "model_open", "model_id", (int)HKModuleDefine.moduleType.RiftNoble, "model_name_i18n", "Noble Rift", "tip_desc_i18n", "", "model_window_id", (int)HKUIDefine.WindowType.RiftNobleWindow);
        // The parameter's value is stored as the text "20".
        JoinRows.Row(c, "game_param", "name", "lxlz_level_diff_value_vip", "value", "20");
    }
}
