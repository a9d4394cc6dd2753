/// <summary>
/// 天梯对手列表里的一名对手
/// </summary>
public class HKLadderVo
{
    public int ranking;
    /// <summary>
    /// 是机器人
    /// </summary>
    public bool robot;
    public HKPlayerAvatarVo playerInfo;

    /// <summary>
    /// The rival as hero info (id, name, level, vip), read from playerInfo; null while there is none.
    /// </summary>
    public HKOtherHeroInfoData heroData
    {
        get
        {
            if (null == playerInfo)
            {
                return null;
            }
            HKOtherHeroInfoData _data = new HKOtherHeroInfoData();
            _data.heroId = playerInfo.id;
            _data.heroName = playerInfo.name_i18n;
            _data.level = playerInfo.level;
            _data.vip = playerInfo.vip_level;
            return _data;
        }
    }
}
