using System.Collections.Generic;
using GameCoreLib;
using XLuaTest;

/// <summary>
/// 七日排行窗体: the server-opening rankings (server_open_rank, by order_id) on the left; the one
/// selected asks for its state (RankSevenInfo) and lists its rank rewards, each claimed through
/// GetRankSevenReward while HKRankSevenNetData reports it claimable.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.RankSevenWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKUIRankSevenWindow : HKUIWindowBase
{
    public UIButton closeBtn;
    public AdvenceListContent menuContent;
    public AdvenceListContent rewardContent;
    public UILabel surplusTimeLabel;

    /// <summary>The ranking selected (server_open_rank id); 0 before one is.</summary>
    public int currRankId;

    private void Awake()
    {
        EventDelegate.Add(closeBtn.onClick, () =>
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.RankSevenWindow, true));
        menuContent.onItemClick = OnMenuClick;
        rewardContent.onItemClick = OnRewardClick;
    }

    public override void OnOpen()
    {
        base.OnOpen();
        List<table_server_open_rank> ranks = new List<table_server_open_rank>(HKServerOpenRankManager.GetInstance().OpenRankDic.Values);
        ranks.Sort((_a, _b) => _a.order_id.CompareTo(_b.order_id));
        menuContent.setData(ranks.ConvertAll(_r => (object)_r));
        if (ranks.Count > 0)
        {
            OnMenuClick(menuContent.GetItem(0));
        }
    }

    private void OnMenuClick(BaseListItem _item)
    {
        HKUIRankSevenMenuItem menu = (HKUIRankSevenMenuItem)_item;
        foreach (BaseListItem row in menuContent.getItemList())
        {
            ((HKUIRankSevenMenuItem)row).Selected(row == menu);
        }
        currRankId = menu.m_serverOpenRank.id;
        HKRequestManager.getInstance().RankSevenInfo(currRankId);
        Refresh();
    }

    private void OnRewardClick(BaseListItem _item)
    {
        table_server_open_rank_reward reward = ((HKUIRankSevenRewardItem)_item).m_openRankReward;
        // Only a reward the server reports claimable is asked for.
        if (HKSingletonMonoBehaviour<HKRankSevenNetData>.GetInstance().GetRankRewardById(reward.id) == (int)HKRankSevenNetData.EnumRankRewardState.CanGet)
        {
            HKRequestManager.getInstance().GetRankSevenReward(reward.id);
        }
    }

    /// <summary>
    /// Shows the selected ranking's time left and rewards, and every ranking's red dot, from
    /// HKRankSevenNetData.
    /// </summary>
    public void Refresh()
    {
        int surplus;
        HKSingletonMonoBehaviour<HKRankSevenNetData>.GetInstance().m_rankDataDic.TryGetValue(currRankId, out surplus);
        surplusTimeLabel.text = CommonTools.GetDayHourMinuteBySecond(surplus);
        List<table_server_open_rank_reward> rewards = HKServerOpenRankRewardManager.GetInstance().GetOpenRankRewardByType(currRankId);
        rewardContent.setData(rewards != null ? rewards.ConvertAll(_r => (object)_r) : null);
        foreach (BaseListItem row in menuContent.getItemList())
        {
            ((HKUIRankSevenMenuItem)row).ShowOrHideRedPoint();
        }
    }
}
