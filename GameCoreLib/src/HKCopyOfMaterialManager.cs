/*
 * Tracks the state of one material-dungeon run in a process-wide singleton and pushes each change
 * to the scene ranking window. Gameplay code calls InitRefershData at the start of a run, then
 * DeadNumAdd, AddGold, RefershBoshu and RefershJiaCheng as things happen. Each of those methods
 * first opens SceneRankingWindow if it is closed, then asks the window to redraw one field from
 * this manager's public counters. GetAddReward parses the kill-threshold bonus table, and
 * GetShowNumAnditem moves ShouldShowNum and item on to the next threshold as kills accumulate.
 * AllTanLanInfo caches per-dungeon entry counts, created lazily by the two entry-count methods.
 */
using CatLib;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using HKUINavigationManager = GameCoreLib.HKUINavigationManager;

public class HKCopyOfMaterialManager : HKSingletonInst<HKCopyOfMaterialManager>
{
    public int nowBoShu;
    public int allKillNum;
    /// <summary>
    /// Running total built by AddGold; the win window shows it as the count of the bonus item in
    /// the cave scene.
    /// </summary>
    public int getAllReward;
    public int rewardJiaCheng = 1;
    public bool isBuyJiaBei;
    /// <summary>
    /// Bonus reward currently shown, seeded from the first parsed entry and replaced as kill
    /// thresholds are passed.
    /// </summary>
    public RewardItem item;
    /// <summary>
    /// Maps a kill threshold to its bonus reward; filled by GetAddReward.
    /// </summary>
    public Dictionary<int, RewardItem> addRewardDic = new Dictionary<int, RewardItem>();
    /// <summary>
    /// Kill count at which the currently shown bonus item applies.
    /// </summary>
    public int ShouldShowNum;
    public Dictionary<int, HKTanLanBaseData> AllTanLanInfo = new Dictionary<int, HKTanLanBaseData>();
    public List<RewardItem> AllReward = new List<RewardItem>();
    public table_activity nowActivityData;
    public table_tanlan_config tanLanData;//当前探岚副本
    /// <summary>
    /// False when the bonus string was empty; DeadNumAdd only advances thresholds while this is
    /// true.
    /// </summary>
    public bool isHasAdditionReward;

    /// <summary>
    /// Type 2 shows the boss warning countdown and type 3 the end countdown; any other type only
    /// makes sure the ranking window is open.
    /// </summary>
    public void ShowDaoJiShi(int type, int time)
    {
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.SceneRankingWindow))
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.SceneRankingWindow, false);
        }
        var win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUISceneRankingWindow>(HKUIDefine.WindowType.SceneRankingWindow, true);

        if (type == 2)//BOSS警告倒计时
        {
            if (win != null)
                win.ShowBossCountDown(HKI18NDefine.TanLanTitle1, time);
        }
        else if (type == 3)//结束倒计时
        {
            if (win != null)
                win.ShowEndCountDown(time);
        }
    }

    /// <summary>
    /// Resets the per-run counters and the reward rate to their starting values; the bonus table,
    /// item, ShouldShowNum and AllReward are left as they are.
    /// </summary>
    public void InitRefershData()
    {
        nowBoShu = 0;
        allKillNum = 0;
        getAllReward = 0;
        rewardJiaCheng = 1;
        isBuyJiaBei = false;
    }

    /// <summary>
    /// Parses entries such as "10#1001#5&amp;20#1002#8" into threshold 10 with reward (1001, 5) and
    /// threshold 20 with reward (1002, 8).
    /// </summary>
    public void GetAddReward(string str)
    {
        isHasAdditionReward = true;
        // An empty string turns the bonus off and returns before the Clear below, so the previous
        // table stays in addRewardDic.
        if (string.IsNullOrEmpty(str))
        {
            isHasAdditionReward = false;
            return;
        }
        addRewardDic.Clear();
        string[] arr = str.Split('&');
        if (arr.Length > 0)
        {
            for (int a = 0; a < arr.Length; a++)
            {
                string[] item = arr[a].Split('#');
                // Entries that do not have exactly three parts are skipped; a non-numeric part
                // makes Convert.ToInt32 throw, and a repeated threshold makes Dictionary.Add
                // throw.
                if (item.Length == 3)
                {
                    int num = Convert.ToInt32(item[0]);
                    int id = Convert.ToInt32(item[1]);
                    int count = Convert.ToInt32(item[2]);
                    addRewardDic.Add(num, new RewardItem(id, count));

                    // Only the first entry seeds the shown item and threshold, and only when that
                    // entry has three parts; it need not be the smallest threshold.
                    if (a == 0)
                    {
                        this.item = new RewardItem(id, count);
                        ShouldShowNum = num;
                    }
                }
            }
        }
    }

    public void GetShowNumAnditem()
    {
        // Runs only once the current threshold has been reached.
        if (ShouldShowNum <= allKillNum && addRewardDic.Count > 0)
        {
            List<int> tempList = addRewardDic.Keys.ToList();
            tempList.Sort();//排序 从小到大
            for (int i = 0; i < tempList.Count; i++)
            {
                // Picks the first sorted threshold above the kill count whose predecessor has been
                // reached: with thresholds 10, 20, 30 and 10 kills, i=0 fails because 10 < 10 is
                // false, and i=1 sets ShouldShowNum to 20.
                if (allKillNum < tempList[i] && allKillNum >= tempList[i - 1])
                {
                    ShouldShowNum = tempList[i];
                    this.item = addRewardDic[tempList[i]];
                    break;
                }
            }
        }
    }

    public void DeadNumAdd()
    {
        // The count goes up even if the window cannot be found; the threshold check and the redraw
        // both need the window.
        allKillNum++;
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.SceneRankingWindow))
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.SceneRankingWindow, false);
        }
        var win1 = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUISceneRankingWindow>(HKUIDefine.WindowType.SceneRankingWindow, true);
        if (win1 != null)
        {
            if (isHasAdditionReward)
            {
              GetShowNumAnditem();
            }
            
            win1.ChangeKillNum();
        }
    }

    public void RefershBoshu()
    {
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.SceneRankingWindow))
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.SceneRankingWindow, false);
        }
        var win2 = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUISceneRankingWindow>(HKUIDefine.WindowType.SceneRankingWindow, true);
        if (win2 != null)
            win2.ChangeBoShu();
    }

    public void AddGold(double tempValue)
    {
        // The cast truncates toward zero, so 2.9 adds 2.
        getAllReward += (int)tempValue;
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.SceneRankingWindow))
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.SceneRankingWindow, false);
        }
        var win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUISceneRankingWindow>(HKUIDefine.WindowType.SceneRankingWindow, true);
        if (win != null)
            win.ChangeGetGoldNum();
    }

    public void RefershJiaCheng()
    {
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.SceneRankingWindow))
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.SceneRankingWindow, false);
        }
        var win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUISceneRankingWindow>(HKUIDefine.WindowType.SceneRankingWindow, true);
        if (win != null)
            win.ChangeGetRewardJiacheng();
    }

    /// <summary>
    /// Opens the reward popup if needed and fills its grid with allRewards.
    /// </summary>
    public void ShowSaoDangUI(List<RewardItem> allRewards)
    {
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.GongXiHuoDeWindow))
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.GongXiHuoDeWindow, false);
        }
        var dreamland = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIGongXiGetWindow>(HKUIDefine.WindowType.GongXiHuoDeWindow, true);
        if (dreamland != null)
            dreamland.SetData(allRewards);
    }

    /// <summary>
    /// 获取副本剩余次数，次数（剩余，总次数）
    /// </summary>
    /// <returns></returns>
    public int[] GetEnterNum()
    {
        HKTanLanBaseData dataDevil = null;
        // Dungeon id 1 is created and cached on first request, and its constructor loads the
        // config rows.
        if (HKSingletonInst<HKCopyOfMaterialManager>.GetInstance().AllTanLanInfo.Keys.Contains(1))
        {
            dataDevil = HKSingletonInst<HKCopyOfMaterialManager>.GetInstance().AllTanLanInfo[1];
        }
        else
        {
            dataDevil = new HKTanLanBaseData(1);
            AllTanLanInfo.Add(1, dataDevil);
        }

        // Remaining is bought plus configured entries minus entries used; with buyNum 1,
        // activity_count 3 and JoinInNum 2 the result is {2, 4}.
        return new int[2] { dataDevil.buyNum + dataDevil.actData.activity_count - dataDevil.JoinInNum, dataDevil.buyNum + dataDevil.actData.activity_count };
    }

    /// <summary>
    /// Same computation as GetEnterNum, but for dungeon id 2.
    /// </summary>
    public int[] GetBaiBaoEnterNum()
    {
        HKTanLanBaseData dataDevil = null;
        if (HKSingletonInst<HKCopyOfMaterialManager>.GetInstance().AllTanLanInfo.Keys.Contains(2))
        {
            dataDevil = HKSingletonInst<HKCopyOfMaterialManager>.GetInstance().AllTanLanInfo[2];
        }
        else
        {
            dataDevil = new HKTanLanBaseData(2);
            AllTanLanInfo.Add(2, dataDevil);
        }

        return new int[2] { dataDevil.buyNum + dataDevil.actData.activity_count - dataDevil.JoinInNum, dataDevil.buyNum + dataDevil.actData.activity_count };
    }
}

/// <summary>
/// Per-dungeon entry bookkeeping; the constructor loads the activity row, looked up by activity
/// type 7 and the dungeon id, and the config row for that id.
/// </summary>
public class HKTanLanBaseData
{
    public int tanlanid;
    private int type = 7;
    public table_activity actData;
    public table_tanlan_config tanLanData;
    /// <summary>
    /// Entries used; subtracted from the total in the entry-count methods.
    /// </summary>
    public int JoinInNum;
    /// <summary>
    /// Extra entries bought; added to the configured activity_count.
    /// </summary>
    public int buyNum;
    public int isTongguan;

    public HKTanLanBaseData(int id)
    {
        tanlanid = id;
        actData = DataBaseManager<HKTableActivityDataManager, table_activity>.GetInstance().GetADataByTypeTimeLimitAndTanLanID(type, id);
        tanLanData = DataBaseManager<HKTanlanConfigManager, table_tanlan_config>.GetInstance().GetDataById(id);
    }
}
