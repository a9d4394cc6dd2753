/*
 * One guild_prestige_reward row, keyed by id and ordered by prestige_num in its manager.
 */
using System;
using XLua;

[Hotfix]
[Serializable]
public class table_guild_prestige_reward : HKDataModelInterface {
    public int id;
    public int prestige_num;
    public string reward_items;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue) {
        return false;
    }
}
