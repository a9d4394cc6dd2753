/// <summary>
/// 深渊之战(苍穹争霸)的战场；进入与退出按场景基类处理
/// </summary>
[XLua.Hotfix]
public class HKScene_BattleOfAbyss : HKSceneStateBaseModel
{
    /// <summary>
    /// 英雄所在的阵营；与服务器发来的阵营比较，判断消息是否是己方的
    /// </summary>
    public static int campType;
}
