/// <summary>
/// 英雄的定义
/// </summary>
public class HKHeroDefine
{
    /// <summary>
    /// 角色属性枚举: the hero's currencies, used as int keys of the labels HKGoldPropertyUpdate
    /// keeps. Only these three are named; their order is a guess.
    /// </summary>
    public enum 角色属性枚举
    {
        金币,
        钻石,
        魔晶,
    }
}
