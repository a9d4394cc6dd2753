/*
 * Modal window listing every reward tier of a rift boss with the team holding each rank. SetData
 * maps rank numbers to team leader names and loads the boss config's reward rows. It sorts those
 * rows with numbered ranks first and the participation rows (rank below 1) last, then builds one
 * row model per tier and flags the player's own tier. SetGrid binds those models to row objects,
 * instantiating from itemPrefab only when the pool is too small and reusing rows on later calls.
 */
using GameCoreLib;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using XLua;

[Hotfix]
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.TeamSceneRiftRankRewardTip, LayerType = WindowLayerType.ModalWindow)]
public class HKUITeamSceneRiftRankRewardTip : HKUIWindowBase
{
    public UIButton btnClose;

    public GameObject closeObj;

    public UIGrid grid;

    public GameObject itemPrefab;

    /// <summary>
    /// Maps rank number to team leader name; rebuilt on each SetData.
    /// </summary>
    private Dictionary<int, string> dic = new Dictionary<int, string>();

    private List<HKUITeamSceneRiftRankRewardTipItemModel> modelList = new List<HKUITeamSceneRiftRankRewardTipItemModel>();

    /// <summary>
    /// Row pool; it only grows, and surplus rows are hidden rather than destroyed.
    /// </summary>
    private List<HKUITeamSceneRiftRankRewardTipItem> itemList = new List<HKUITeamSceneRiftRankRewardTipItem>();

    private void Awake()
    {
        UIEventListener.Get(this.btnClose.gameObject).onClick += CloseTip;
        UIEventListener.Get(this.closeObj.gameObject).onClick += CloseTip;
    }

    private void CloseTip(GameObject go)
    {
        OnClose();
    }

    public override void OnOpen()
    {
        base.OnOpen();
    }

    public override void OnClose()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.TeamSceneRiftRankRewardTip);
    }

    public void SetData(List<HKUITeamSceneHurtItemModel> _list, int _rank, int _liexiBossConfigId)
    {
        this.gameObject.SetActive(true);

        this.dic.Clear();
        int i;
        HKUITeamSceneHurtItemModel model;
        for (i = 0; i < _list.Count; i++)
        {
            model = _list[i];

            // Dictionary.Add throws if two entries share a rankingNum, so ranks in the list must
            // be unique.
            this.dic.Add(model.rankingNum, model.teamLeaderName);
        }

        List<table_liexi_boss_rank_reward> rankRewards = DataBaseManager<HKLiexiBossRankRewardDataManager, table_liexi_boss_rank_reward>.GetInstance().GetDatasByConfigId(_liexiBossConfigId);
        int maxRank = DataBaseManager<HKLiexiBossRankRewardDataManager, table_liexi_boss_rank_reward>.GetInstance().GetMaxRankById(_liexiBossConfigId);

        if (null != rankRewards && rankRewards.Count > 1)
        {
            // OrderBy is stable, so the second sort by rank < 1 (false before true) moves
            // participation rows to the end while keeping each group in ascending rank; for
            // example, ranks 0, 3, 1, 2 become 1, 2, 3, 0.
            rankRewards = rankRewards.OrderBy(l => l.rank).OrderBy(l => l.rank < 1).ToList();
        }

        this.modelList.Clear();
        table_liexi_boss_rank_reward rankReward;
        HKUITeamSceneRiftRankRewardTipItemModel model1;
        for (i = 0; null != rankRewards && i < rankRewards.Count; i++)
        {
            rankReward = rankRewards[i];
            model1 = new HKUITeamSceneRiftRankRewardTipItemModel();
            model1.rank = rankReward.rank;
            // A player ranked past the last rewarded rank belongs to the participation row; for
            // example, with maxRank 10 and _rank 15, only the rank-below-1 row is flagged.
            model1.isMyTeam = rankReward.rank == _rank || (_rank > maxRank && rankReward.rank < 1);
            if (rankReward.rank < 1)
            {
                // The participation row names a team only when it is the player's own row and the
                // player's rank appears in the list.
                if (model1.isMyTeam && this.dic.ContainsKey(_rank))
                {
                    model1.teamName = this.dic[_rank];
                }
                else
                {
                    model1.teamName = "No yet";
                }
            }
            else if (this.dic.ContainsKey(rankReward.rank))
            {
                model1.teamName = this.dic[rankReward.rank];
            }
            else
            {
                model1.teamName = "No yet";
            }
            model1.rankRewardStr = rankReward.rewards;
            this.modelList.Add(model1);
        }

        this.SetGrid();
    }

    private void SetGrid()
    {
        int i;
        HKUITeamSceneRiftRankRewardTipItem item;
        GameObject go;
        for (i = 0; i < this.modelList.Count; i++)
        {
            if (this.itemList.Count > i)
            {
                item = this.itemList[i];
            }
            else
            {
                go = GameObject.Instantiate(this.itemPrefab);
                item = go.GetComponent<HKUITeamSceneRiftRankRewardTipItem>();
                // New rows go under the grid with their local transform reset so grid.Reposition
                // can place them.
                item.transform.parent = this.grid.transform;
                item.transform.localPosition = Vector3.zero;
                item.transform.localScale = Vector3.one;
                this.itemList.Add(item);
            }

            item.gameObject.SetActive(true);
            item.InitWityItem(this.modelList[i]);
        }

        if (this.itemList.Count > this.modelList.Count)
        {
            for (i = this.modelList.Count; i < this.itemList.Count; i++)
            {
                this.itemList[i].gameObject.SetActive(false);
            }
        }

        this.grid.Reposition();
    }
}
