/*
 * Holds the item and mercenary cost of one grade and star for the next star, as loaded;
 * CompatibleLocalFiled always returns false.
 */
using System;

/// <summary>
/// 佣兵升星表:按品阶和星级给出升到下一星的消耗
/// </summary>
[Serializable]
public class table_mercen_star_upgrade : HKDataModelInterface
{
    public int id;
    public int grade;
    public int star;
    public int item_id;
    public int item_num;
    /// <summary>
    /// 要消耗的同类佣兵数量；与item_num都为0表示满星
    /// </summary>
    public int mercen_model_num;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
