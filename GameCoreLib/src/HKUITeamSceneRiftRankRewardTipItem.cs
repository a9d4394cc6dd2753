/*
 * Renders one row of the rift rank reward tip. It shows a rank number or a participation label,
 * the team name colored by whether it is the player's team, and up to items.Length reward icons
 * parsed from the model's reward string. The row is filled either directly through InitWityItem or
 * through the list callback OnSetItemData.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix]
public class HKUITeamSceneRiftRankRewardTipItem : BaseListItem
{
    public UILabel labelRank;

    public UILabel labelTeamName;

    public HKUIItem[] items;

    private HKUITeamSceneRiftRankRewardTipItemModel currModel;

    public override void OnSetItemData(int index, object obj)
    {
        // A null model hides the row and drops the old model.
        this.gameObject.SetActive(obj != null);
        if (null == obj)
        {
            this.currModel = null;
            return;
        }

        InitWityItem(obj as HKUITeamSceneRiftRankRewardTipItemModel);
        base.OnSetItemData(index, obj);
    }

    public void InitWityItem(HKUITeamSceneRiftRankRewardTipItemModel _model)
    {
        currModel = _model;
        // Ranks of 0 or below are the participation tier.
        if (this.currModel.rank > 0)
        {
            this.labelRank.text = this.currModel.rank.ToString();
        }
        else
        {
            this.labelRank.text = "Participant Rewards";
        }
        // This is NGUI color markup: the color code in brackets opens the color and [-] closes it.
        this.labelTeamName.text = string.Format("[{1}]{0}[-]", this.currModel.teamName, this.currModel.isMyTeam ? HKFontColorDefine.H_1ECD9B : HKFontColorDefine.H_99ADE5);
        
        this.SetRewards();
    }

    private void SetRewards()
    {
        List<HKParseItemModel> rewards = CommonTools.ParseItemConfig(this.currModel.rankRewardStr);

        int i;
        HKParseItemModel reward;
        for (i = 0; i < rewards.Count; i++)
        {
            reward = rewards[i];
            if (i >= this.items.Length)
            {
                break;
            }
            this.items[i].SetData(reward.itemId, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.RiftWinTip).SetItemCountAlone(reward.num);
        }

        if (this.items.Length > rewards.Count)
        {
            for (i = rewards.Count; i < this.items.Length; i++)
            {
                this.items[i].gameObject.SetActive(false);
            }
        }
    }
}
