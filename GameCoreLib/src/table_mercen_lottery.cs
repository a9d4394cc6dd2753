using System;

/// <summary>
/// One prize of the mercenary lottery.
/// </summary>
[Serializable]
public class table_mercen_lottery : HKDataModelInterface
{
    public int id;
    public int item_model_id;
    public int item_model_num;
    public int lottery_type;
    public int is_box_show;
    public int is_show;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
