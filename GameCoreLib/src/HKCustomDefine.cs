/// <summary>
/// Enums of the game's own systems, named as the design tables name them.
/// </summary>
public class HKCustomDefine
{
    /// <summary>Index into HKMsgTipsWindow.spriteChangePower: up arrow first.</summary>
    public enum LabelStringType
    {
        LabelStringAddPower,
        LabelStringMinusPower
    }

    public enum OpenSomthing
    {
        Mercen_Skill,
        Role_Skill,
        Role_Skill_Move,
        Turned_Skill
    }

    /// <summary>Read from the server as a byte; only 派完 (all handed out) is named by the code, as
    /// the state 2 that C_104907 sets (HKGuildNetData.RedEnvelopeStateChange(id, 2)).</summary>
    public enum 公会红包状态
    {
        派完 = 2
    }

    public enum 宝箱类型
    {
        金,
        金币宝箱,
        钻,
        钻石宝箱
    }

    /// <summary>Only named in the Lua bridge signatures; no member is used.</summary>
    public enum 数值成长系统
    {
    }

    /// <summary>Cast from the server's result value; the order is a guess.</summary>
    public enum 深渊之战战斗结果
    {
        失败,
        胜利,
        平局
    }

    public enum 王者纷争战斗结果
    {
        失败,
        胜利,
        平局,
        死亡复活
    }

    public enum 王者纷争计时阶段
    {
        报名倒计时,
        活动开启倒计时,
        战斗倒计时
    }

    public enum 祭坛类型
    {
        佣兵祭坛,
        幻翼祭坛,
        装备祭坛
    }

    public enum 道具变化
    {
        卸装备,
        数量更新,
        穿装备,
        背包删除,
        背包新增
    }

    /// <summary>The item_composite table's type column; the numbers are a guess.</summary>
    public enum 道具合成
    {
        佣兵合成,
        佣兵碎片合成,
        升星合成,
        坐骑碎片合成,
        套装合成,
        宝石合成,
        神炼合成,
        符文合成,
        翅膀碎片合成,
        装备升阶,
        装备合成
    }
}
