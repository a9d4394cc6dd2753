using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The ladder's daily reward panel: the hero's current rank and the diamonds and honor of the
/// reward tier that rank falls in.
/// </summary>
public class HKLadderDailyRewardUI : MonoBehaviour
{
    public UILabel rankLabel;
    public UILabel diamondLabel;
    public UILabel honorLabel;
    public UIButton closeBtn;

    /// <summary>
    /// The tier of the current rank; null when the rank is in none.
    /// </summary>
    public table_tianti_reward_rank currModel;

    void Awake()
    {
        if (closeBtn != null)
        {
            EventDelegate.Add(closeBtn.onClick, delegate { gameObject.SetActive(false); });
        }
    }

    public void SetData()
    {
        int myRank = HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance().myRank;
        currModel = null;
        List<table_tianti_reward_rank> allData = DataBaseManager<HKTianTiRewardRankManager, table_tianti_reward_rank>.GetInstance().GetAllData();
        for (int i = 0; allData != null && i < allData.Count; i++)
        {
            if (myRank >= allData[i].rank_min && myRank <= allData[i].rank_max)
            {
                currModel = allData[i];
                break;
            }
        }
        if (rankLabel != null)
        {
            rankLabel.text = myRank.ToString();
        }
        if (diamondLabel != null)
        {
            diamondLabel.text = currModel != null ? currModel.reward_diamond.ToString() : "0";
        }
        if (honorLabel != null)
        {
            honorLabel.text = currModel != null ? currModel.reward_honor.ToString() : "0";
        }
    }
}
