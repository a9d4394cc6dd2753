using VelbeLio;

/// <summary>
/// 公会Boss结算奖励: the guild boss's rewards, shown in the reborn window
/// (HKUIRebornWindow.GuildBossShowTreasure): a GradeInfo (C_102904_WorldBossGradeShow.ReadGradeInfo;
/// its rewards may carry the guild money), then the type (byte; 1 a defeat, which hides the
/// revive). The id 106911 (a free id of the guild boss's 1069xx group) and the layout are guesses.
/// </summary>
public class C_106911_GuildBossTreasure
{
    public static void parseData()
    {
        GradeInfo info = C_102904_WorldBossGradeShow.ReadGradeInfo();
        int type = HKNetWorkMessageBack.ReadByte();
        HKUIRebornWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIRebornWindow>(HKUIDefine.WindowType.RebornWindow);
        if (window != null)
        {
            window.GuildBossShowTreasure(info, type);
        }
    }
}
