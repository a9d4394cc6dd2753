using System;
using System.Collections.Generic;

/// <summary>
/// 怪物群的配置：群id和群里的怪物id。
/// </summary>
[Serializable]
public class MonsterQunConfig
{
    /// <summary>
    /// 群id
    /// </summary>
    public int ID;

    /// <summary>
    /// 群里的怪物id
    /// </summary>
    public List<int> MonsterIds = new List<int>();
}
