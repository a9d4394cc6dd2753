/*
 * One seven-day login day with raw items text and avatar; CompatibleLocalFiled always returns
 * false.
 */
using System;

/// <summary>
/// 福利:七日登录每一天的奖励
/// </summary>
[Serializable]
public class table_wel_seven_day : HKDataModelInterface
{
    public int id;
    public string items;
    public string avatar;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
