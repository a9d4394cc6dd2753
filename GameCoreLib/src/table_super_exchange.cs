using System;

/// <summary>
/// One exchange of the super exchange (超值兑换).
/// </summary>
[Serializable]
public class table_super_exchange : HKDataModelInterface
{
    public int id;
    public int day;
    public int round;
    public int tequan_type;
    public int coin_type;
    public int coin_num;
    public int num;
    public int show_item_id;
    public string reward_items;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
