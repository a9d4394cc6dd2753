using GameCoreLib;
using VelbeLio;

/// <summary>
/// 离线收益信息 (the reply to GetGuildOfflineWin, 102217, which the offline rewards window sends when it
/// opens). Read in the order of HKGuildOfflineRewardsWindow.SetData's parameters: int gold already
/// taken, int gold waiting, int most, byte 1 when the gold was just taken (the code names no field
/// order; the widths are guesses). Shown by the open window.
/// </summary>
public class C102217_GuildOfflineWin_Back
{
    public static void parseData()
    {
        int alreadyNum = HKNetWorkMessageBack.ReadInt();
        int currNum = HKNetWorkMessageBack.ReadInt();
        int maxNum = HKNetWorkMessageBack.ReadInt();
        int isReceive = HKNetWorkMessageBack.ReadByte();
        HKGuildOfflineRewardsWindow window = HKUIManager.GetInstance().GetWindow<HKGuildOfflineRewardsWindow>(HKUIDefine.WindowType.GuildOfflineRewardsWindow, false);
        if (window != null && HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.GuildOfflineRewardsWindow))
        {
            window.SetData(alreadyNum, currNum, maxNum, isReceive);
        }
    }
}
