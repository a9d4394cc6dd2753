using System;

/// <summary>
/// 公会战首胜奖励:1为会长的奖励，2为成员的奖励
/// </summary>
[Serializable]
public class table_guild_fight_first_reward : HKDataModelInterface
{
    public int id;
    /// <summary>
    /// 奖励物品
    /// </summary>
    public string reward;
    /// <summary>
    /// 奖励坐骑的外观(table_zuoqi_avatar.id)
    /// </summary>
    public int avatar;
    /// <summary>
    /// 坐骑模型在界面上的位置
    /// </summary>
    public string postion;
    /// <summary>
    /// 骑乘角色的位置，以'&'分隔
    /// </summary>
    public string play_postion;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
