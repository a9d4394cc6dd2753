using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The ladder's fight-count rewards: one row per tier (fights needed, honor, reward item and a
/// claim button that is active while the tier can be claimed). The row widgets are pooled in the
/// prefab, one entry of each list per row; spare rows are hidden.
/// </summary>
public class HKLadderScoreRewardUI : MonoBehaviour
{
    /// <summary>
    /// Reward type byte sent with ReqLadderGetReward for a fight-count reward (guessed: ranking 1,
    /// score 2; no reply handler in the code tells them apart).
    /// </summary>
    public const byte RewardType = 2;

    public List<GameObject> rowList = new List<GameObject>();
    public List<UILabel> countLabelList = new List<UILabel>();
    public List<UILabel> honorLabelList = new List<UILabel>();
    public List<HKItemFace> rewardItemList = new List<HKItemFace>();
    public List<UIButton> getBtnList = new List<UIButton>();
    public List<GameObject> gotMarkList = new List<GameObject>();
    public UILabel battleCountLabel;
    public UIButton closeBtn;

    /// <summary>
    /// The tiers shown, row by row.
    /// </summary>
    public List<HKLadderScoreRewardVo> dataList = new List<HKLadderScoreRewardVo>();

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
        HKLadderDataManager manager = HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance();
        dataList = manager.scoreRewardList != null ? new List<HKLadderScoreRewardVo>(manager.scoreRewardList) : new List<HKLadderScoreRewardVo>();
        if (battleCountLabel != null)
        {
            battleCountLabel.text = manager.BattleCount.ToString();
        }
        for (int i = 0; i < rowList.Count; i++)
        {
            bool show = i < dataList.Count;
            rowList[i].SetActive(show);
            if (!show)
            {
                continue;
            }
            HKLadderScoreRewardVo vo = dataList[i];
            if (i < countLabelList.Count && countLabelList[i] != null)
            {
                countLabelList[i].text = vo.model.vs_count.ToString();
            }
            if (i < honorLabelList.Count && honorLabelList[i] != null)
            {
                honorLabelList[i].text = vo.model.reward_honor.ToString();
            }
            if (i < rewardItemList.Count && rewardItemList[i] != null)
            {
                rewardItemList[i].gameObject.SetActive(vo.model.reward_item_id != 0);
                if (vo.model.reward_item_id != 0)
                {
                    rewardItemList[i].SetData(vo.model.reward_item_id, vo.model.reward_item_num);
                }
            }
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
        HKLadderScoreRewardVo vo = HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance().GetScoreRewardDataById(_id);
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
}
