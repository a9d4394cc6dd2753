using GameCoreLib;

/// <summary>
/// The mercenary altar's draws: the altar-wide work (free draws, prices, requests, red dot) is
/// HKDestinyDataManager's, asked for the mercenary altar; plus the mercenary lookups the recruit
/// windows need.
/// </summary>
public class HKMercenRecruitManager : HKSingletonMonoBehaviour<HKMercenRecruitManager>
{
    private const HKCustomDefine.祭坛类型 JitanType = HKCustomDefine.祭坛类型.佣兵祭坛;

    private static HKDestinyDataManager Destiny
    {
        get { return HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance(); }
    }

    /// <summary>One draw of _type (HKDestinyDefine.lotteryGoldType / lotteryDiamondType).</summary>
    public void RequestDestinyOne(int _type)
    {
        Destiny.RequestDestinyOne(JitanType, _type);
    }

    /// <summary>Ten draws of _type.</summary>
    public void RequestDestinyTen(int _type)
    {
        Destiny.RequestDestinyTen(JitanType, _type);
    }

    /// <summary>What one (_one) or ten draws of _type cost.</summary>
    public int GetExtractCoin(int _type, bool _one)
    {
        return Destiny.GetExtractCoin(_type, _one, JitanType);
    }

    /// <summary>The currency a draw of _type is paid in.</summary>
    public HKTreaSureDefine.TreaSureType GetExtractIconType(int _type)
    {
        return Destiny.GetExtractIconType(_type);
    }

    /// <summary>Whether a draw of _type is free now.</summary>
    public bool GetFreeByType(int _type)
    {
        return Destiny.GetFreeByType(_type, JitanType);
    }

    /// <summary>Red dot of the mercenary altar.</summary>
    public bool VerifyRecruitTips()
    {
        return Destiny.MVerifyRecruitTips();
    }

    /// <summary>Whether the player owns the mercenary with this id.</summary>
    public bool GetMercenBaseDataById(int _id)
    {
        return null != HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenBaseDataById(_id);
    }

    /// <summary>Combat power of a mercenary row (at resonance level 1).</summary>
    public int GetMercenPower(table_mercen_model _model)
    {
        if (null == _model)
        {
            return 0;
        }
        return HKMercensDefine.GetMercenPower(_model);
    }
}
