/*
 * Row model for a guide function entry; HKGuideFunctionDataManager keys it by id, filters by level
 * and day_num, groups by super_type and sorts by order.
 */
using System;
using CatLib;

[Serializable]
public class table_guide_function : HKDataModelInterface
{
    public int id;
    public int type;
    public int super_type;
    public string name;
    public string name_i18n;
    public int level;
    public string icon;
    public int order;
    /// <summary>
    /// The minimum DayNum at which the level query includes this row.
    /// </summary>
    public int day_num;
    public int power;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
