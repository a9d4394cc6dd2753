using VelbeLio;

/// <summary>
/// 七日排行 - 一个排行的剩余时间及排名奖励状态(RankSevenInfo的回复)
/// -----------协议内容--------------
/// 1	Int 	排行id(server_open_rank表id)
/// 2	Int 	活动剩余秒数(-1 活动已结束)
/// 3	Short	奖励个数
/// 每个：Int 奖励id，Int 状态(0可领取 1已领取 -1不能领取)
/// The code names no field order: they are read in the order of UpdateData's and
/// UpdateRankReward's parameters (a guess).
/// </summary>
public class C108502_RankSevenInfo_Back
{
    public static void parseData()
    {
        HKRankSevenNetData _data = HKSingletonMonoBehaviour<HKRankSevenNetData>.GetInstance();
        int _rankId = HKNetWorkMessageBack.ReadInt();
        _data.UpdateData(_rankId, HKNetWorkMessageBack.ReadInt());
        short _count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < _count; i++)
        {
            int _rewardId = HKNetWorkMessageBack.ReadInt();
            _data.UpdateRankReward(_rewardId, HKNetWorkMessageBack.ReadInt());
        }
        RefreshWindow();
    }

    /// <summary>Shows the new state in the seven-day ranking window, when it is open.</summary>
    public static void RefreshWindow()
    {
        HKUIRankSevenWindow _window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIRankSevenWindow>(HKUIDefine.WindowType.RankSevenWindow, false);
        if (_window != null && _window.gameObject.activeInHierarchy)
        {
            _window.Refresh();
        }
    }
}
