/*
 * Per-player row data for the fight result list: rank plus counts.
 */
using XLua;

[Hotfix]
public class HKUIGuildFightSceneResultItemModel
{
    public int rank;

    public bool isHero;
    public string playerName;
    public int killNum;
    public int deadNum;
    public int getNum;
    public int rewardNum;
}
