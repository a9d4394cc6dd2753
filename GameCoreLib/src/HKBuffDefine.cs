/// <summary>
/// Buff相关的定义
/// </summary>
public class HKBuffDefine
{
    /// <summary>
    /// Buff的表现阶段：出生、持续、消失。The order follows the '#' segments of table_buff.buffeffect
    /// (HKBuffDataManager.parseLocalDataForBuffData: 0 Birth, 1 Duration, 2 Dead).
    /// </summary>
    public enum HKBuffStage
    {
        Birth,
        Duration,
        Dead,
    }

    /// <summary>
    /// Buff的类型，即table_buff.type。The numbers are guessed: the table's values are not in the code;
    /// the order is that of the factory HKBuffDataManager.CreateBuff, counting from 1.
    /// </summary>
    public enum HKBuffType
    {
        XiXue = 1,
        XuanYun,
        DingShen,
        BingDong,
        ZhongDu,
        JianSu,
        DuZhang,
        MeiHuo,
        LiuXue,
        GuWu,
        WuDi,
        ShengMingQiangHua,
        GongJiQiangHua,
        FangYuQiangHua,
        ShenZhiZhuFu,
        ShengMingRuoHua,
        GongJiRuoHua,
        FangYuRuoHua,
        RanShao,
    }
}
