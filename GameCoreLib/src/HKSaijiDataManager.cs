/*
 * Keeps the player's season state in one singleton: a display string for the season's date span,
 * the current stage id, score and rank, last-season values, and a flag for a pending stage-up
 * popup. Assigning CurrStageJifen looks up the stage for that score and the rank held at that
 * moment, so MyRankNum must be set first for a new rank to count. A stage rise after the first
 * score raises a global level-up event. It then opens the stage-up window if the player is in the
 * main city, or else sets the flag that Check2ShowUpgradeDuanwei consumes later.
 */
using UnityEngine;
using System;

public class HKSaijiDataManager : HKSingletonMonoBehaviour<HKSaijiDataManager>
{
    private string seasonStageTime = "1月1日-1月1日";

    public string SeasonStageTime
    {
        set
        {
            seasonStageTime = value;
        }
        get
        {
            return seasonStageTime;
        }
    }

    /// <summary>
    /// Each date has every hyphen replaced by the month word and the day word appended. The two are
    /// then joined with a plain hyphen, added after the replacement so it survives. For example,
    /// "3-15" and "4-30" become 3, month word, 15, day word, a hyphen, then 4, month word, 30, day
    /// word.
    /// </summary>
    public void SetSeasonStageTime(string _startTime, string _endTime)
    {
        _startTime = _startTime.Replace("-", HKI18NDefine.MonthWord);
        _startTime = _startTime + HKI18NDefine.DayWord;

        _endTime = _endTime.Replace("-", HKI18NDefine.MonthWord);
        _endTime = _endTime + HKI18NDefine.DayWord;

        seasonStageTime = _startTime + "-" + _endTime;
    }


    /// <summary>
    /// Set when a stage rise happens outside the main city; cleared once Check2ShowUpgradeDuanwei
    /// has shown the window.
    /// </summary>
    public bool needShowUpgradeTips = false;


    private DateTime receivedTime;
    public DateTime ReceivedTime
    {
        set
        {
            receivedTime = value;
        }
    }

    private int lastTime = 0;
    /// <summary>
    /// The setter stores the value divided by 60 (integer division) and stamps the current time.
    /// The getter subtracts the whole minutes elapsed since that stamp and clamps the result at 0.
    /// For example, setting 3600 stores 60; 15.5 minutes later the getter returns 45, and from 60
    /// minutes on it returns 0.
    /// </summary>
    public int LastTime
    {
        get
        {
            int removeSeconds = lastTime - (int)(DateTime.Now - receivedTime).TotalMinutes;
            if (removeSeconds <= 0)
            {
                removeSeconds = 0;
            }
            
            return removeSeconds;
        }
        set
        {
            lastTime = value;
            receivedTime = DateTime.Now;
            lastTime = lastTime / 60;
        }
    }

    private int currStageId = 0; 
    /// <summary>
    /// 当前赛季
    /// </summary>
    public int CurrStageId
    {
        set
        {
            currStageId = value;
        }
        get
        {
            return currStageId;
        }
    }

    /// <summary>
    /// -1 marks that no score has arrived yet, so the first assignment can set the stage without
    /// raising the level-up event or popup.
    /// </summary>
    private int currStageJifen = -1;
    public int CurrStageJifen
    {
        get
        {
            return currStageJifen;
        }
        set
        {
            bool isFisrtGetJifen = currStageJifen == -1;

            currStageJifen = value;

            //check 升级  赛季数据没有初始化后不需要检查升级
            int newStageId = DataBaseManager<HKSeasonArrangementManager, table_season_arrangement>.GetInstance().GetStageIdByJifen(value, myRankNum);
            //0表示没有找到
            if(newStageId == 0)
            {
                currStageId = 0;
            }
            else if(newStageId != currStageId && newStageId > currStageId)
            {
                // Only a higher stage id replaces the current one; an equal or lower id leaves it
                // unchanged, while a not-found result of 0 resets it.
                currStageId = newStageId;

                if(!isFisrtGetJifen)
                {
                    //升段
                    HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.SeasonStageLevelUp, null);

                    //判断是否在主城 显示升段提示界面
                    if (CommonTools.IsInMainCity())
                    {
                        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.SaijiStageUpWindow, false);
                    }
                    else
                    {
                        needShowUpgradeTips = true;
                    }
                }
            }

            // The refresh event goes out on every score assignment while the season window is
            // open, whether or not the stage changed.
            if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.SaijiWindow))
            {
                HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.SeasonInfoData_Back, null);
            }
            
        }
    }

    /// <summary>
    /// Shows the stage-up window that the score setter deferred, but only when the player is in the
    /// main city, then clears the flag so the window appears once.
    /// </summary>
    public void Check2ShowUpgradeDuanwei()
    {
        if(needShowUpgradeTips && CommonTools.IsInMainCity())
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.SaijiStageUpWindow, false);

            needShowUpgradeTips = false;
        }
    }


    private int myRankNum = 0;
    public int MyRankNum
    {
        get
        {
            return myRankNum;
        }
        set
        {
            myRankNum = value;
        }
    }

    private int lastRankLevel = 0;
    public int LastRankLevel
    {
        set
        {
            lastRankLevel = value;
        }
        get
        {
            return lastRankLevel;
        }
    }

    private string lastStageName = string.Empty;
    public string LastStageName
    {
        set
        {
            lastStageName = value;
        }
        get
        {
            return lastStageName;
        }
    }

    /// <summary>
    /// Looked up from the table on every read, so it follows CurrStageId without being cached.
    /// </summary>
    public table_season_arrangement CurrSeasonData
    {
        get
        {
            return DataBaseManager<HKSeasonArrangementManager, table_season_arrangement>.GetInstance().GetSeasonDataById(this.CurrStageId);
        }
    }

    private table_season_arrangement currSeasonData;

    /// <summary>
    /// Read by the target items when the current stage's sub_stage is 0.
    /// </summary>
    private bool hasRewardWangzhe = false;
    public bool HasRewardWangzhe
    {
        get
        {
            return hasRewardWangzhe;
        }
        set
        {
            hasRewardWangzhe = value;
        }
    }
    
}
