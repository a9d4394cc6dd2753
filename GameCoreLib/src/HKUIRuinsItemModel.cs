/// <summary>
/// Plain data holder pairing a scene id with a fight mode and guild number.
/// </summary>
public class HKUIRuinsItemModel
{
    public int sceneId;
    public HKRuinsDefine.RuinsFightMode fightType;
    public int guildNum;
}
