/*
 * One guild_red_model row, looked up by id in its manager; it accepts no local field overrides.
 */
using System;
using XLua;

[Hotfix]
[Serializable]
public class table_guild_red_model : HKDataModelInterface {
    public int id;
    public string title_1;
    public string title_1_i18n;
    public int reward_diamond;
    public int min_count;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue) {
        return false;
    }
}
