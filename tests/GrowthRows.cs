/*
 * Fills the test data file with rows for skills, wings, fashions, items, bloodlines, two model
 * tables, a game parameter, a VIP level, the turned forms and mercenaries. Each row goes to
 * JoinRows.Row as a table name followed by column, value pairs. Many rows point at each other by
 * id, with item 8111 reused throughout.
 */
using Microsoft.Data.Sqlite;

// The table rows the growth and mercenary tests read, put in the data file with the others.
public static class GrowthRows
{
    /// <summary>
    /// Takes an already open connection and only adds rows; it returns nothing.
    /// </summary>
    public static void Insert(SqliteConnection c)
    {
        JoinRows.Row(c, "skill", "id", 7301, "skill_name_i18n", "Whirl", "tips_i18n", "Spins the blade", "skill_icon", "icon_7301");
        JoinRows.Row(c, "skill", "id", 7302, "skill_name_i18n", "Leap", "tips_i18n", "Jumps in", "skill_icon", "icon_7302");
        // The three wings differ only in id and name: each is composed from 10 of item 8111 and
        // uses the same avatar path.
        JoinRows.Row(c, "wing", "id", 31, "name_i18n", "Dawn Wing", "compose_item_id", 8111, "compose_item_num", 10, "avatar_id", "HKSprite/HKWing/Wing01");
        JoinRows.Row(c, "wing", "id", 32, "name_i18n", "Dusk Wing", "compose_item_id", 8111, "compose_item_num", 10, "avatar_id", "HKSprite/HKWing/Wing01");
        JoinRows.Row(c, "wing", "id", 33, "name_i18n", "Storm Wing", "compose_item_id", 8111, "compose_item_num", 10, "avatar_id", "HKSprite/HKWing/Wing01");
        JoinRows.Row(c, "fashion", "id", 8101, "item_model_id", 8111);
        JoinRows.Row(c, "fashion", "id", 8102, "item_model_id", 8112);
        // Item 8111 is the one the wings, fashion 8101, both bloodline levels and most turned rows
        // name as their cost or model.
        JoinRows.Row(c, "item_model", "id", 8111, "name_i18n", "Red Coat", "kind_param", "8111");
        JoinRows.Row(c, "item_model", "id", 8112, "name_i18n", "Blue Blade");
        // Both bloodline rows share type 1 and index 2 and differ only in level, 1 and 3.
        JoinRows.Row(c, "blood_lineage", "id", 9001, "b_type", 1, "b_index", 2, "b_level", 1, "level_item_id", 8111);
        JoinRows.Row(c, "blood_lineage", "id", 9002, "b_type", 1, "b_index", 2, "b_level", 3, "level_item_id", 8111);
        JoinRows.Row(c, "beretta_model", "id", 9101, "step", 1, "level", 1, "exp", 10);
        JoinRows.Row(c, "beretta_model", "id", 9102, "step", 2, "level", 1, "exp", 20);
        JoinRows.Row(c, "jingpo_model", "id", 9201, "stage", 1, "num", 5, "up_jinbi", 100);
        JoinRows.Row(c, "jingpo_model", "id", 9202, "stage", 2, "num", 9, "up_jinbi", 300);
        // Like every game_param row, its value is given as text, here "100".
        JoinRows.Row(c, "game_param", "name", "destinyGoldNum", "value", "100");
        JoinRows.Row(c, "vip", "id", 9301, "vip_level", 0, "lottery_gold_reduce_percent_equip", 0.2, "lottery_gold_reduce_percent_mercen", 0.1);
        // Turned forms: Fire (1) at level 13 of row 2003, Ice (5) at level 1 of row 5001.
        JoinRows.Row(c, "turned_level", "id", 2003, "turned_type", 1, "turned_level", 13, "name_i18n", "Blaze#Lv.13", "need_item_id", 8111, "next_level_exp", 100, "power", 300);
        JoinRows.Row(c, "turned_level", "id", 5001, "turned_type", 5, "turned_level", 1, "name_i18n", "Frost#Lv.1", "need_item_id", 8111, "next_level_exp", 50, "power", 100);
        // These ids are the form number times 100 (Fire 1 → 100, Ice 5 → 500), the same scheme
        // GiftFormsRedrawTests uses for Poison's tier.
        JoinRows.Row(c, "turned_jinsheng", "id", 100, "name_i18n", "Ember", "grade", 1, "stage_pro", "1#10&2#20", "power", 30);
        JoinRows.Row(c, "turned_jinsheng", "id", 500, "name_i18n", "Rime", "grade", 1, "stage_pro", "1#10&2#20", "power", 40);
        JoinRows.Row(c, "turned_open_conditions", "id", 1, "open_item_id", 8111, "open_item_num", 5);
        JoinRows.Row(c, "turned_open_conditions", "id", 5, "open_item_id", 8112, "open_item_num", 4);
        // The other four forms (Thunder 2, Poison 3, Light 4, Wind 6) at level 1 of their rows.
        foreach (int form in new[] { 2, 3, 4, 6 })
        {
            // Level rows use form * 1000 + 1, so Poison (3) gets 3001, the row
            // GiftFormsRedrawTests relies on, and Wind (6) gets 6001.
            JoinRows.Row(c, "turned_level", "id", form * 1000 + 1, "turned_type", form, "turned_level", 1, "name_i18n", "Form#Lv.1", "need_item_id", 8111, "next_level_exp", 50, "power", 100);
            // An open condition's id is the form number; each of these four costs 5 of item 8111,
            // while Ice costs 4 of 8112.
            JoinRows.Row(c, "turned_open_conditions", "id", form, "open_item_id", 8111, "open_item_num", 5);
        }
        // What the mercenary window shows of a mercenary in its list: its model, voice and halo.
        JoinRows.Row(c, "mercen_halo", "halo_id", 70, "halo_level", 1, "halo_name_i18n", "Aura of Arms", "icon", "halo_70");
        // Archer has rows at grades 0 and 1, and only the grade 0 rows carry chip_num; all three
        // use halo 70 from the row above.
        JoinRows.Row(c, "mercen_model", "mercen_id", 601, "grade", 0, "mercen_name_i18n", "Archer", "chip_num", 10, "avatarid", "M_Archer", "mercen_audio", "", "halo", 70);
        JoinRows.Row(c, "mercen_model", "mercen_id", 601, "grade", 1, "mercen_name_i18n", "Archer", "avatarid", "M_Archer", "mercen_audio", "", "halo", 70);
        JoinRows.Row(c, "mercen_model", "mercen_id", 602, "grade", 0, "mercen_name_i18n", "Knight", "chip_num", 10, "avatarid", "M_Knight", "mercen_audio", "", "halo", 70);
    }
}
