/// <summary>
/// The player's currencies and counted resources.
/// </summary>
public class HKTreaSureDefine
{
    /// <summary>
    /// Cast from table ids (treasure_icon_id); no code fixes a number to a name:
    /// None is 0 and the rest follow in name order (a guess).
    /// </summary>
    public enum TreaSureType
    {
        None,
        Diamond,
        DiceNum,
        EXP,
        Gold,
        GuildExp,
        GuildMoney,
        Honor,
        Integral,
        Mercen,
        MiShiBi,
        MoJing,
        PVPVigor,
        PeeragMoney,
        SP,
        SaijiScore,
        SaoDangQuan,
        Setting,
        Skill_Point,
        TianTiBi,
        ValiantIntegral,
        Xingguang,
        YongYuBi,
        achievePoint,
        dianfengbi,
        dianfengdianshu,
        fenzuan,
        ladderFightCount,
        lianyubi,
        none,
        shikongdianshu,
        spMax,
        yuanzhengbi,
        yuanzhengjifen
    }
}
