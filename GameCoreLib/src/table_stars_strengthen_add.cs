/*
 * Serializable data row of the stars_strengthen_add table. CompatibleLocalFiled ignores its
 * arguments and always returns false.
 */
using System;


[System.Serializable]
public class table_stars_strengthen_add : HKDataModelInterface
{
    public table_stars_strengthen_add()
    { }

    #region 属性
    public int id;


    public int stars_count;


    public int stars_add_odds;


    public int stars_multiple_odds;

    #endregion 属性


    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false; 
    }
}
