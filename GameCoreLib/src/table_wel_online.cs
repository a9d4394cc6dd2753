/*
 * One online-time reward step, its id and time; CompatibleLocalFiled always returns false.
 */
using System;

/// <summary>
/// 福利:在线时长奖励的一档(time为分钟)
/// </summary>
[Serializable]
public class table_wel_online : HKDataModelInterface
{
    public int id;
    public int time;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
