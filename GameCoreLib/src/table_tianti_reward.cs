/*
 * Holds one tianti_reward row; HKLoadderDataManager matches ranks against rank_min and rank_max,
 * both inclusive.
 */
using System;
[Serializable]
public class table_tianti_reward : HKDataModelInterface
{
    public int id; //ID
    public int rank_min; //天梯下限

    public int rank_max; //天梯上限
    public int diamond_value;//钻石
    public int honor_value;//荣誉
    public int title_integral_value;//称号积分
    public string chest_icon;//宝箱图标

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }

}
