using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The ladder's best-rank rewards: one row per reward tier (rank range, diamonds, honor and a
/// claim button that is active while the tier can be claimed). The row widgets are pooled in the
/// prefab, one entry of each list per row; spare rows are hidden.
/// </summary>
public class HKLadderRankingRewardUI : MonoBehaviour
{
    /// <summary>
    /// Reward type byte sent with ReqLadderGetReward for a ranking reward (guessed: ranking 1,
    /// score 2; no reply handler in the code tells them apart).
    /// </summary>
    public const byte RewardType = 1;

    public List<GameObject> rowList = new List<GameObject>();
    public List<UILabel> rankLabelList = new List<UILabel>();
    public List<UILabel> diamondLabelList = new List<UILabel>();
    public List<UILabel> honorLabelList = new List<UILabel>();
    public List<UIButton> getBtnList = new List<UIButton>();
    public List<GameObject> gotMarkList = new List<GameObject>();
    public UIButton closeBtn;

    /// <summary>
    /// The tiers shown, row by row.
    /// </summary>
    public List<HKLadderRankingRewardVo> dataList = new List<HKLadderRankingRewardVo>();

    void Awake()
    {
        for (int i = 0; i < getBtnList.Count; i++)
        {
            EventDelegate.Add(getBtnList[i].onClick, OnGetBtnClick);
        }
        if (closeBtn != null)
        {
            EventDelegate.Add(closeBtn.onClick, delegate { gameObject.SetActive(false); });
        }
    }

    public void SetData()
    {
        List<HKLadderRankingRewardVo> list = HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance().rankingRewardList;
        dataList = list != null ? new List<HKLadderRankingRewardVo>(list) : new List<HKLadderRankingRewardVo>();
        for (int i = 0; i < rowList.Count; i++)
        {
            bool show = i < dataList.Count;
            rowList[i].SetActive(show);
            if (!show)
            {
                continue;
            }
            HKLadderRankingRewardVo vo = dataList[i];
            SetLabel(rankLabelList, i, vo.model.rank_min == vo.model.rank_max ? vo.model.rank_min.ToString() : string.Format("{0}-{1}", vo.model.rank_min, vo.model.rank_max));
            SetLabel(diamondLabelList, i, vo.model.reward_diamond.ToString());
            SetLabel(honorLabelList, i, vo.model.reward_honor.ToString());
            if (i < getBtnList.Count)
            {
                // Shown only while the tier can be claimed; a claimed tier shows its mark instead.
                getBtnList[i].gameObject.SetActive(vo.CanGet());
            }
            if (i < gotMarkList.Count)
            {
                gotMarkList[i].SetActive(vo.geter);
            }
        }
    }

    /// <summary>
    /// The server gave the reward _id: its tier is marked claimed and the rows redrawn.
    /// </summary>
    public void GetItemRewardBack(int _id)
    {
        HKLadderRankingRewardVo vo = HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance().GetRankingRewardDataById(_id);
        if (vo != null)
        {
            vo.geter = true;
        }
        SetData();
    }

    void OnGetBtnClick()
    {
        int index = getBtnList.IndexOf(UIButton.current);
        if (index < 0 || index >= dataList.Count || !dataList[index].CanGet())
        {
            return;
        }
        HKRequestManager.getInstance().ReqLadderGetReward(RewardType, dataList[index].model.id);
    }

    static void SetLabel(List<UILabel> _labels, int _index, string _text)
    {
        if (_index < _labels.Count && _labels[_index] != null)
        {
            _labels[_index].text = _text;
        }
    }
}
