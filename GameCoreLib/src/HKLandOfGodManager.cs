using System;

/// <summary>
/// 神陨之地(LandOfGod/syzd)的状态：倒计时、评价、选中的难度、贪婪药水的效果次数和进入方式。
/// </summary>
public class HKLandOfGodManager : HKSingletonInst<HKLandOfGodManager>
{
    /// <summary>
    /// The one manager, as the old callers name it.
    /// </summary>
    public static HKLandOfGodManager _instance
    {
        get { return GetInstance(); }
    }

    /// <summary>
    /// 本阶段的总时长(秒)
    /// </summary>
    public long time;
    /// <summary>
    /// 本阶段开始的时刻，剩余时间 = time - 已过秒数
    /// </summary>
    public DateTime nowTime = DateTime.Now;
    /// <summary>
    /// 当前评价：1..5 依次为 S..D，0 为无
    /// </summary>
    public int nowEvaluate;
    /// <summary>
    /// 选中的副本难度
    /// </summary>
    public table_syzd_config nowSelectedData;
    /// <summary>
    /// 还剩几次贪婪效果
    /// </summary>
    public int hasGreedyEffect;
    /// <summary>
    /// 元素克制提示是否在显示
    /// </summary>
    public bool isShowElementPop;
    /// <summary>
    /// 是否从正常入口进入(离开时清掉)
    /// </summary>
    public bool isNormalEnter;

    /// <summary>
    /// 使用贪婪值(107304)
    /// </summary>
    public void UseTanLan()
    {
        HKRequestManager.getInstance().SyzdRequestUseGreedy();
    }

    /// <summary>
    /// 评价的图标名：1..5 对应 S..D。图标名的式样是猜的("pingjia_" + 字母)，没有评价时为空串。
    /// </summary>
    public string GetEvaIconByEvaId(int _evaId)
    {
        switch (_evaId)
        {
            case 1: return "pingjia_S";
            case 2: return "pingjia_A";
            case 3: return "pingjia_B";
            case 4: return "pingjia_C";
            case 5: return "pingjia_D";
            default: return string.Empty;
        }
    }

    /// <summary>
    /// 克制选中难度 Boss 的元素；没有选中或查不到怪物时为 0
    /// </summary>
    public int GetKeZhiShuxing()
    {
        if (nowSelectedData == null)
        {
            return 0;
        }
        table_monster_model monster = DataBaseManager<HKSpriteBaseModelManager, table_monster_model>.GetInstance()
            .GetMonsterDataById(nowSelectedData.monster_model_id);
        if (monster == null)
        {
            return 0;
        }
        return CommonTools.GetRestraintElement(monster.m_element);
    }
}
