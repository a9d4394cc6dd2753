/*
 * Fills the shared data file through JoinRows.Row, one call per row: a table name, then column and
 * value pairs in turn. The item rows come first and give names to ids 1311 and 1312, which the
 * bounty and liveness reward strings below refer to.
 */
using Microsoft.Data.Sqlite;

// The table rows the city HUD, quest, bounty, achievement and liveness tests read.
public static class HudRows
{
    /// <summary>
    /// Reward strings take two forms here: '&amp;'-joined groups of three '#'-separated fields, the
    /// first an item id, in the bounty and liveness reward rows, and a '#'-joined list of
    /// 'item|count' pairs in the liveness box.
    /// </summary>
    public static void Insert(SqliteConnection c)
    {
        JoinRows.Row(c, "item_model", "id", 1311, "name_i18n", "Gold");
        JoinRows.Row(c, "item_model", "id", 1312, "name_i18n", "Diamond");
        // The branch quests open at level 50.
        JoinRows.Row(c, "model_open", "model_id", (int)HKModuleDefine.moduleType.Task_Branch, "unlock_level", 50, "model_name_i18n", "Side quests", "tip_desc_i18n", "");
        // One ad for levels 1 to 99, its two picture names joined by '#'.
        JoinRows.Row(c, "ad", "id", 1, "level_min", 1, "level_max", 99, "pics", "ad_sword#ad_wing");
        // Quests: task_type 1 main, 2 branch; target_type 3 (Equip_Intensity) counts "pos#total".
        JoinRows.Row(c, "task", "id", 3001, "task_type", 1, "name_i18n", "Temper the blade", "target_desc_i18n", "Temper", "target_type", 3, "target_conditions", "0#4", "begin_npc_id", 7, "end_npc_id", 7, "add_gold", 120);
        // 3002 and 3003 are the branch quests the module row above gates at level 50; only 3003
        // pays both add_gold and add_diamond.
        JoinRows.Row(c, "task", "id", 3002, "task_type", 2, "name_i18n", "Find Ed", "target_type", 0, "begin_npc_id", 8, "end_npc_id", 8, "add_diamond", 3);
        JoinRows.Row(c, "task", "id", 3003, "task_type", 2, "name_i18n", "Find Una", "target_type", 0, "begin_npc_id", 9, "end_npc_id", 9, "add_gold", 40, "add_diamond", 2);
        JoinRows.Row(c, "task", "id", 3004, "task_type", 1, "name_i18n", "Walk on", "target_type", 0, "begin_npc_id", 0, "end_npc_id", 0);
        // Unlike the other quests, 3011 starts at NPC 7 and ends at NPC 8; 3004 names NPC 0 for
        // both.
        JoinRows.Row(c, "task", "id", 3011, "task_type", 1, "name_i18n", "Report back", "target_type", 0, "begin_npc_id", 7, "end_npc_id", 8);
        // Bounty chapter 1: its story quest (target_type 1) and two hunts.
        JoinRows.Row(c, "task_xuanshang", "id", 501, "chapter_id", 1, "target_type", 1, "chapter_desc_i18n", "Wolves at the gate", "target_name_i18n", "Clear the gate", "reward", "1311#100#-1", "chapter_reward_model", "Wolf#-1");
        JoinRows.Row(c, "task_xuanshang", "id", 502, "chapter_id", 1, "target_type", 2, "target_name_i18n", "Kill ten wolves", "reward", "1311#50#-1&1312#2#-1");
        JoinRows.Row(c, "task_xuanshang", "id", 503, "chapter_id", 1, "target_type", 2, "target_name_i18n", "Kill the leader", "reward", "1312#5#-1");
        // Achievements of one type, two sub-types.
        JoinRows.Row(c, "achieve_type_params", "achieve_type", 1, "achieve_name_i18n", "Growth", "achieve_sub_types", "11#12");
        JoinRows.Row(c, "achieve", "id", 7001, "type", 1, "sub_type", 11, "name_i18n", "First steps", "description_i18n", "Walk", "condition_value", "1", "type_index", 1, "reward_achieve_value", 10, "reward_diamond_bind", 5);
        // Only 7002 sets show_speed.
        JoinRows.Row(c, "achieve", "id", 7002, "type", 1, "sub_type", 12, "name_i18n", "Sharp blade", "description_i18n", "Temper", "condition_value", "4", "type_index", 1, "reward_achieve_value", 20, "show_speed", 1, "reward_diamond_bind", 8);
        // Liveness: a box and the rewards of activity 801 at level 30.
        JoinRows.Row(c, "liveness_box", "id", 2, "type", 1, "level_min", 1, "level_max", 99, "activity", 40, "box_reward", "1311|300#1312|5");
        // Rows 1 and 2 share type 801 but differ in level (30 and 31) and in gold (60 against 90);
        // only the level-30 row adds items 8111 and 8112.
        JoinRows.Row(c, "liveness_reward", "id", 1, "type", 801, "level", 30, "reward", "1311#60#-1&8111#1#100&8112#1#0");
        JoinRows.Row(c, "liveness_reward", "id", 2, "type", 801, "level", 31, "reward", "1311#90#-1");
    }
}
