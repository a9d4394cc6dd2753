/*
 * One shop tab row tying a shop_type and lable_id to the tab's name; CompatibleLocalFiled always
 * returns false.
 */
using System;

/// <summary>
/// 商店的分栏:shop_type为商店(HKMallDefine.MallType)，lable_id为分栏，lable_name_i18n为分栏名
/// </summary>
[Serializable]
public class table_shop_multi_lable : HKDataModelInterface
{
    public int id;
    public int shop_type;
    public int lable_id;
    public string lable_name_i18n;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
