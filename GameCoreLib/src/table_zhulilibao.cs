/*
 * One row with id, round and day; CompatibleLocalFiled ignores its arguments and always returns
 * false.
 */
using System;

/// <summary>
/// 助力礼包:某轮(round)某天(day)的一件商品
/// </summary>
[Serializable]
public class table_zhulilibao : HKDataModelInterface
{
    public int id;
    public int round;
    public int day;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
