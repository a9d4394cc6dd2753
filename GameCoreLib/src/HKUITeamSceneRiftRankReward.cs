/*
 * Shows the rank-reward strip for a rift boss fight. SetData stores the ranking list, the player's
 * rank and the boss config id, and writes the rank label. It then looks for the reward row for
 * that exact rank, or else the participation row. If either row is found, its items are laid out;
 * otherwise a text naming the top-N cutoff takes their place. The stored values fill the
 * HKUITeamSceneRiftRankRewardTip window when the rank icon is clicked, and SetData pushes them
 * again if that window is already open, so SetData must run before the icon is used.
 */
using GameCoreLib;
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix]
public class HKUITeamSceneRiftRankReward : MonoBehaviour
{
    public GameObject rankIconObj;

    public UILabel labelRank;

    public UILabel labelDes;

    public GameObject itemsObj;

    public HKUIItem[] items;

    public UIGrid grid;

    public UISprite spriteBG;

    /// <summary>
    /// Kept from the last SetData so the tip window can be filled later from an icon click.
    /// </summary>
    private List<HKUITeamSceneHurtItemModel> rankList;

    private int currRank;

    private int currLiexiBossConfigId;

    private void Awake()
    {
        UIEventListener.Get(rankIconObj).onClick += OnIconClick;
    }

    public void Init()
    {

    }

    private void OnIconClick(GameObject go)
    {
        if (go == rankIconObj)
        {
            OpenTeamSceneRiftRankRewardTip();
        }
    }

    public void OnClose()
    {
        this.gameObject.SetActive(false);
    }

    public void SetData(List<HKUITeamSceneHurtItemModel> _list, int _rank, int _liexiBossConfigId)
    {
        this.rankList = _list;
        this.currRank = _rank;
        this.currLiexiBossConfigId = _liexiBossConfigId;
        
        this.labelRank.text = _rank.ToString();

        table_liexi_boss_rank_reward rankReward = DataBaseManager<HKLiexiBossRankRewardDataManager, table_liexi_boss_rank_reward>.GetInstance().GetDataByRank(_liexiBossConfigId, _rank);
        // No row exists for this exact rank, so fall back to the participation reward of the boss
        // config.
        if (null == rankReward)
        {
            rankReward = DataBaseManager<HKLiexiBossRankRewardDataManager, table_liexi_boss_rank_reward>.GetInstance().GetCanYuRewardByRank(_liexiBossConfigId);
        }

        bool rewardIsExit = null != rankReward;
        if (rewardIsExit)
        {
            this.SetRewards(rankReward.rewards);
        }
        else
        {
            // Neither row exists, so the cutoff is shown instead; for example, a max rank of 10
            // reads "Top 10 team who deal the highest DMG will receive rewards".
            int maxRank = DataBaseManager<HKLiexiBossRankRewardDataManager, table_liexi_boss_rank_reward>.GetInstance().GetMaxRankById(_liexiBossConfigId);
            this.labelDes.text = string.Format("Top {0} team who deal the highest DMG will receive rewards", maxRank);
        }

        this.itemsObj.gameObject.SetActive(rewardIsExit);
        this.labelDes.gameObject.SetActive(!rewardIsExit);

        this.gameObject.SetActive(true);

        // Keeps an already open tip window in step with the new data instead of leaving it showing
        // the previous values.
        if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.TeamSceneRiftRankRewardTip))
        {
            this.OpenTeamSceneRiftRankRewardTip();
        }
    }

    private void OpenTeamSceneRiftRankRewardTip()
    {
        HKUITeamSceneRiftRankRewardTip tip;
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.TeamSceneRiftRankRewardTip))
        {
            tip = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUITeamSceneRiftRankRewardTip>(HKUIDefine.WindowType.TeamSceneRiftRankRewardTip);
        }
        else
        {
            tip = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUITeamSceneRiftRankRewardTip>(HKUIDefine.WindowType.TeamSceneRiftRankRewardTip);
        }
        
        if (null != tip)
        {
            tip.SetData(this.rankList, this.currRank, this.currLiexiBossConfigId);
        }
    }

    private void SetRewards(string _rewardStr)
    {
        List<HKParseItemModel> rewards = CommonTools.ParseItemConfig(_rewardStr);

        int i;
        HKParseItemModel reward;
        for (i = 0; i < rewards.Count; i++)
        {
            reward = rewards[i];
            // Rewards beyond the number of item slots are not shown.
            if (i >= this.items.Length)
            {
                break;
            }
            this.items[i].gameObject.SetActive(true);
            this.items[i].SetData(reward.itemId, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.RiftWinTip).SetItemCountAlone(reward.num).ChangeOnclickEnabled(false);
        }

        if (this.items.Length > rewards.Count)
        {
            for (i = rewards.Count; i < this.items.Length; i++)
            {
                this.items[i].gameObject.SetActive(false);
            }
        }

        // The background grows with the reward count: 3 rewards with a cellWidth of 100 give 95 +
        // 300 = 395.
        this.spriteBG.width = 95 + rewards.Count * (int)this.grid.cellWidth;
    }
}
