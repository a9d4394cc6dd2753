using System;

/// <summary>
/// 商店的分栏:shop_type为商店(HKMallDefine.MallType)，lable_id为分栏
/// </summary>
[Serializable]
public class table_shop_multi_lable : HKDataModelInterface
{
    public int id;
    public int shop_type;
    public int lable_id;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
