/*
 * Holds one season_arrangement row and the reward item lists the manager parses from its strings
 * at load. Derived views combine fashions and titles into a stage reward list, which is cached on
 * its first non-empty build. Other views filter either list down to items for the hero's
 * occupation or for all occupations.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class table_season_arrangement
{
    public int id;
    public int stage;
    /// <summary>
    /// A sub_stage of 0 triggers the fallback branch in GetStageIdByJifen.
    /// </summary>
    public short sub_stage;
    public string stage_name;
    public string stage_name_i18n;
    public string sub_stage_name;
    public string sub_stage_name_i18n;
    public string icon;
    /// <summary>
    /// Minimum season score needed to reach this row in GetStageIdByJifen.
    /// </summary>
    public int score;
    public string reward;
    public string reward_fashion;
    public int reward_title;
    public string reward_title_icon;
    public bool show_preview;

    private readonly List<HKWealRewardItemData> rewardsList = new List<HKWealRewardItemData>();
    public List<HKWealRewardItemData> RewardsList
    {
        get
        {
            return rewardsList;
        }
    }

    /// <summary>
    /// Builds a new list on each access, keeping items whose Occ matches the hero's occupation or
    /// is -1.
    /// </summary>
    public List<HKWealRewardItemData> RewardsListOcc
    {
        get
        {
            var _rewardsListOcc = new List<HKWealRewardItemData>();
            for (int i = 0; i < RewardsList.Count; i++)
            {
                if (RewardsList[i].Occ == HKSpriteManager.GetInstance().Hero.Data.occupation || RewardsList[i].Occ == -1)
                {
                    _rewardsListOcc.Add(RewardsList[i]);
                }
            }
            return _rewardsListOcc;
        }
    }

    private readonly List<HKWealRewardItemData> fashionsList = new List<HKWealRewardItemData>();
    public List<HKWealRewardItemData> FashionsList
    {
        get
        {
            return fashionsList;
        }

    }

    /// <summary>
    /// Copied from fashionsList on the first access that finds it empty; once filled, it no longer
    /// follows later changes to FashionsList.
    /// </summary>
    private readonly List<HKWealRewardItemData> realFashionList = new List<HKWealRewardItemData>();
    public List<HKWealRewardItemData> RealFashionList
    {
        get
        {
            if (realFashionList.Count==0)
            {
                for (int i = 0; i < fashionsList.Count; i++)
                {
                    realFashionList.Add(fashionsList[i]);
                }
            }
            return realFashionList;
        }
    }

    private readonly List<HKWealRewardItemData> titleList = new List<HKWealRewardItemData>();
    public List<HKWealRewardItemData> TitleList
    {
        get
        {
            return titleList;
        }
    }

    /// <summary>
    /// Lists fashions first, then titles, and is cached the same way as RealFashionList, so it must
    /// be read after loading has filled both lists.
    /// </summary>
    private readonly List<HKWealRewardItemData> stageRewardList = new List<HKWealRewardItemData>();
    public List<HKWealRewardItemData> StageRewardList
    {
        get
        {
            if (stageRewardList.Count == 0)
            {
                for (int i = 0; i < RealFashionList.Count; i++)
                {
                    stageRewardList.Add(RealFashionList[i]);
                }
                for (int i = 0; i < titleList.Count; i++)
                {
                    stageRewardList.Add(titleList[i]);
                }
            }

            return stageRewardList;
        }
    }

    /// <summary>
    /// Filters StageRewardList on each access with the same occupation rule as RewardsListOcc.
    /// </summary>
    public List<HKWealRewardItemData> OccStageRewardList
    {
        get
        {
            var _occStageRewardList = new List<HKWealRewardItemData>();
            for (int i = 0; i < StageRewardList.Count; i++)
            {
                if (StageRewardList[i].Occ == HKSpriteManager.GetInstance().Hero.Data.occupation || StageRewardList[i].Occ == -1)
                {
                    _occStageRewardList.Add(StageRewardList[i]);
                }
            }
            return _occStageRewardList;
        }

    }
}
