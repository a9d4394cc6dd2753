/*
 * Serializable weapon_3d_show row whose shop_id keys it in HKtable_weapon_3d_show, holding
 * postion, rotition and scale as strings.
 */
using System;

#region Model

[System.Serializable]
public class table_weapon_3d_show : HKDataModelInterface
{
    public table_weapon_3d_show()
    { }
    #region 属性
    public int shop_id;

    public string postion;

    public string rotition;

    public string scale;
    #endregion 属性
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
#endregion
