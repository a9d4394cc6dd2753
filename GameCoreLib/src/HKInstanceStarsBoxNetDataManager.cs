/*
 * Keeps the record of star boxes the player has already claimed, grouped by chapter, and combines
 * it with the box table and chapter progress to decide whether a box can be claimed. UpdateData
 * writes claims and HasGetReward reads them. WhetherGetRewardById puts the claimed check in front
 * of the unlock checks. CanGetReward, ShowRedPointByChapterId and CheckRedPointByDifficulty each
 * scan boxes for a positive result from it. ClearData empties the record.
 */
using System;
using System.Collections.Generic;

public class HKInstanceStarsBoxNetDataManager : HKSingletonMonoBehaviour<HKInstanceStarsBoxNetDataManager>
{
    //已经领取过的

    public Dictionary<int, List<int>> m_getRewardId = new Dictionary<int, List<int>>();


    /// <summary>
    /// 更新已领取的宝箱信息
    /// </summary>
    /// <param name="_id"></param>
    public void UpdateData(int _id)
    {
        var starBox = DataBaseManager<HKInstanceStarBoxDataManager, table_instance_stars_box>
            .GetInstance().GetStarsBoxById(_id);
        // Ids missing from the table are ignored, so HasGetReward never reports them as claimed.
        if (starBox == null) return;

        List<int> idLst;
        if (m_getRewardId.TryGetValue(starBox.chapter_id, out idLst))
        {
            if (!idLst.Contains(_id)) idLst.Add(_id);
        }
        else
        {
            idLst = new List<int>();
            idLst.Add(_id);
            m_getRewardId.Add(starBox.chapter_id, idLst);
        }
    }

    //是否已经领取过某组id的奖励
    public bool HasGetReward(int _id)
    {
        var starBox = DataBaseManager<HKInstanceStarBoxDataManager, table_instance_stars_box>.
            GetInstance().GetStarsBoxById(_id);
        if (starBox == null) return false;

        List<int> idLst;
        if (m_getRewardId.TryGetValue(starBox.chapter_id, out idLst))
            if (idLst.Contains(_id)) return true;
        return false;
    }
    /// <summary>
    /// 三个状态     -1：没达到，0：已领取，大于0：可领
    /// </summary>
    /// <param name="_id"></param>
    /// <returns></returns>
    public int WhetherGetRewardById(int _id)
    {
        // The claimed check runs first, so a claimed box returns 0 whether or not its unlock
        // conditions still hold.
        if (HasGetReward(_id))
        {
            return 0;
        }

        var starBox = DataBaseManager<HKInstanceStarBoxDataManager, table_instance_stars_box>.GetInstance().GetStarsBoxById(_id);
        if (starBox == null)
        {
            return -1;
        }
        // For box_type 1 the box unlocks once instance need_instance is passed, and the instance
        // id is returned in place of the box id. For any other type, the chapter's stars at this
        // difficulty are compared with need_stars. For example, 15 stars against need_stars 15
        // returns starBox.id. Callers treat any value above 0 as claimable.
        if (starBox.box_type == 1)
        {
            var fuben =
                HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().
                GetFuBenDatById(starBox.need_instance);
            if (fuben == null || !fuben.isPass)
                return -1;
            else return starBox.need_instance;
        }
        else
        {
            int num = HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().
                 GetStarsByChapterId(starBox.chapter_id, starBox.difficulty);
            if (num >= starBox.need_stars)
                return starBox.id;
            else return -1;
        }
    }
    /// <summary>
    /// 检测所有宝箱中是否有可领取的
    /// </summary>
    /// <returns></returns>
    public bool CanGetReward()
    {
        // Scans instanceStarsBoxDic, then passInstanceBoxDic, and returns at the first claimable
        // box.
        foreach (List<table_instance_stars_box> starBox in DataBaseManager<HKInstanceStarBoxDataManager, table_instance_stars_box>.GetInstance().instanceStarsBoxDic.Values)
        {
            for (int i = 0; i < starBox.Count; i++)
            {
                if (WhetherGetRewardById(starBox[i].id) > 0)
                {
                    return true;
                }
            }
        }
        foreach (List<table_instance_stars_box> passInstanceBoxDic in DataBaseManager<HKInstanceStarBoxDataManager, table_instance_stars_box>.GetInstance().passInstanceBoxDic.Values)
        {
            for (int j = 0; j < passInstanceBoxDic.Count; j++)
            {
                if (WhetherGetRewardById(passInstanceBoxDic[j].id) > 0)
                {
                    return true;
                }
            }
        }
        
        return false;
    }

    /// <summary>
    /// A _chapterType of 1 checks only difficulty 1 and 2 checks only difficulty 2. Any other
    /// value, including the default 3, checks both.
    /// </summary>
    public bool CheckRedPointByDifficulty(int _chapterType = 3)
    {
        int[] difficulties;
        if (_chapterType == 1)
            difficulties = new int[] { 1 };
        else if (_chapterType == 2)
            difficulties = new int[] { 2 };
        else
            difficulties = new int[] { 1, 2 };

        for (int i = 0; i < difficulties.Length; i++)
        {
            int difficulty = difficulties[i];
            var newestChaperId = HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().NewestUnlockChapterId(difficulty);

            // Visits chapter ids from 1 up to the newest unlocked one. If that id is 0 or less, no
            // chapter is checked.
            for (int j = 1; j <= newestChaperId; j++)
            {
                bool show = ShowRedPointByChapterId(j, difficulty);
                if (show)
                    return true;
            }
        }

        return false;
    }
    /// <summary>
    /// 根据章节的ID判断这一章有没有宝箱需要领取
    /// </summary>
    /// <param name="_chapterId"></param>
    /// <param name="_difficulty"></param>
    public bool ShowRedPointByChapterId(int _chapterId,int _difficulty)
    {
        bool bReward = false;
        // Lists are fetched with a second argument of 0 and then 1. A null list is skipped, and a
        // claimable box in either list sets the flag.
        var list = DataBaseManager<HKInstanceStarBoxDataManager, table_instance_stars_box>
            .GetInstance().GetStarsBoxsByChapterId(_chapterId, 0, _difficulty);

        if (list != null)
        {
            for (int i = 0; i < list.Count; i++)
            {
                var starBox = list[i];
                int iRun = WhetherGetRewardById(starBox.id);
                if (iRun > 0)//不是已领取
                {
                    bReward = true;
                    break;
                }
            }
        }
        list = DataBaseManager<HKInstanceStarBoxDataManager, table_instance_stars_box>
            .GetInstance().GetStarsBoxsByChapterId(_chapterId, 1,_difficulty);
        if (list != null)
        {
            for (int i = 0; i < list.Count; i++)
            {
                var starBox = list[i];
                int iRun = WhetherGetRewardById(starBox.id);
                if (iRun > 0)//不是已领取
                {
                    bReward = true;
                    break;
                }
            }
        }

        return bReward;
    }
    /// <summary>
    /// Only the claim record is emptied. It is filled again only through UpdateData.
    /// </summary>
    public void ClearData()
    {
        m_getRewardId.Clear();
    }
}
