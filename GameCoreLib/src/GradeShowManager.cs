/*
 * Builds GradeInfo records that describe a battle result and passes them to
 * HKUIGradeWindow.ShowGrade on the shared GradeWindow. Most show paths open GradeWindow through
 * HKUIManager, log an error and stop if no object comes back, and then fill a GradeInfo from the
 * singleton managers for that mode. World boss and hunt-kill results wait behind a per-second
 * countdown scheduled with HKToolsUtil.DelayExecute. Hunt-kill results are parked on
 * HKHuntKillManager.gradeInfo, so ShowHuntKill can run later. VerifyGradeScene checks a
 * GradeInfo's showGradeType against the current scene, and ClearGradeInfo drops rewards whose
 * value is zero.
 */
using GameCoreLib;
using UnityEngine;
using System.Collections.Generic;
using CatLib;
using GameHotfix.Framework.HKScript;

/// <summary>
/// Data holder read by the grade window; showGradeType chooses the layout, and most numeric fields
/// start at -1 and most strings at empty.
/// </summary>
public class GradeInfo
{
    public HKUIDefine.WindowType showGradeType;  //显示的结算界面的类型

    /// <summary>
    /// ShowDungeon writes 2 for a win and 3 for a defeat; the other builders in this class write 2.
    /// </summary>
    public int CombatResults = 2;

    /// <summary>
    /// 标题
    /// </summary>
    public string winText = "Victory";

    /// <summary>
    /// 显示用时
    /// </summary>
    public bool showTimeObj = true;

    public bool showMaxParticle;

    public float passTime = -1;

    public string passTimeStr = string.Empty;

    /// <summary>
    /// 3星用时
    /// </summary>
    public float threeStarsTime = -1;

    /// <summary>
    /// 爬塔等级
    /// </summary>
    public int grade = -1;

    //爬塔
    public List<int> shilianParam = new List<int>();

    public List<string> pvpList = new List<string>();  //0名称 1战力 2图标+1+2

    //痕迹对决
    public int extraDiamond = -1;

    //天梯
    public int ladderRank = -1;

    public int ladderRankChangeValue = -1;

    //万国来袭结算界面特殊处理
    public bool isShowStarNotCare;  //是否显示星未得到的数量
    public int worldBossRankingCount; //竞拍数
    public int worldBossKillRewardCount; //膜拜数
    public bool isNewRecord;  //是否创建了工会最高记录
    public bool isHaveBestRecord;  //是否有工会最高记录
    public string bestRecordRoleName;  //最高记录玩家名字
    public string bestRecordGuildName;  //最高记录工会名字
    public int bestRecordTime; //最高记录时间

    /// <summary>
    /// Up to three label/value rows; ShowDungeon fills pairs 1 and 2, SetHuntKill fills all three,
    /// and unused pairs stay empty strings.
    /// </summary>
    public string commonTypeName1 = string.Empty;

    public string commonValue1 = string.Empty;

    public string commonTypeName2 = string.Empty;

    public string commonValue2 = string.Empty;

    public string commonTypeName3 = string.Empty;

    public string commonValue3 = string.Empty;

    public bool isShowPlusObj; //显示公会神兽和必胜卡加成

    public int suitAddGold;

    public int suitAddExp;

    public int queRomitBuffAddExp;

    public int guildAddGold;

    public int guildAddExp;

    /// <summary>
    /// Reward amounts keyed by treasure type; ClearGradeInfo removes entries whose amount is 0.
    /// </summary>
    public Dictionary<HKTreaSureDefine.TreaSureType, long> attrList = new Dictionary<HKTreaSureDefine.TreaSureType, long>(); //奖励列表

    public Dictionary<int, int> goodsList = new Dictionary<int, int>(); //1id 2num +1 +2

    public List<string> worldBossRankingList = new List<string>();

    public List<string> worldBossKillRewardList = new List<string>();
    public string RiftDesc = string.Empty;
}

public class GradeShowManager
{
    /// <summary>
    /// Fills shilianParam with six entries in this order: round, round exp, stage index, stage exp,
    /// shilianMaxGroup, maxGroupExp. Entries carry no keys, so their position is their meaning.
    /// </summary>
    public static void ShowShilian(int shilianModelId, int shilianMaxGroup, int maxGroupExp, int exp)
    {
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.GradeWindow, false);

        // When no window comes back, nothing is built and only the error is logged.
        if (obj == null)
        {
            HKDebug.Error("获取不到统一结算界面", "HKDEBUG");
            return;
        }

        int groupNum = HKScene_ShiLianZhiDi.GetRound();

        GradeInfo info = new GradeInfo();
        info.showGradeType = HKUIDefine.WindowType.ShiLianZhiDiWindow;
        info.shilianParam.Add(groupNum);
        info.shilianParam.Add(HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().GetExpForGruop(groupNum));
        // Integer division gives the stage index, so round 7 with jieDuanNum 5 gives stage 1;
        // jieDuanNum must be non-zero.
        info.shilianParam.Add(groupNum / HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().jieDuanNum);
        info.shilianParam.Add(HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().GetExpForJieduan(groupNum));
        info.shilianParam.Add(shilianMaxGroup);
        info.shilianParam.Add(maxGroupExp);

        // The EXP reward shown is the sum, e.g. exp 300 plus maxGroupExp 200 shows 500.
        exp += maxGroupExp;

        info.attrList.Add(HKTreaSureDefine.TreaSureType.EXP, exp);

        info.passTime = HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().tempPassTime;
        info.CombatResults = 2;
        info.winText = "Battle ended";

        obj.GetComponent<HKUIGradeWindow>().ShowGrade(info, null, null);
    }

    public static void ShowDungeon()
    {
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.GradeWindow, false);

        if (obj == null)
        {
            HKDebug.Error("获取不到统一结算界面", "HKDEBUG");
            return;
        }

        GradeInfo info = new GradeInfo();
        info.showGradeType = HKUIDefine.WindowType.DungeonWindow;

        info.passTime = HKGuanQiaPlay.Instance.data.PassTime;

        //解析数据
        bool isWin = HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().m_battleResult;
        HKDungeonAttackData attackData = HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().m_dungeonAttackData;
        int currentLv = attackData.m_dungeonLevel;
        table_dungeon_model dungeondata = DataBaseManager<HKDungeonModelManager, table_dungeon_model>.GetInstance().GetDungeOnModelByLevel(currentLv);
        int totalNum = dungeondata.open_room_count;
        int defeatNum = HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().DefeatRoomNum();
        info.commonTypeName1 = "Pts.:";
        // A win shows 5 points and a loss shows 0.
        info.commonValue1 = (isWin ? 5 : 0).ToString();
        info.commonTypeName2 = "Gold raided:";
        // The colour tags wrap the defeated-room count over the level's open_room_count, e.g. 3 /
        // 5.
        info.commonValue2 = string.Format("[c7e8ef]{0}[2fdcd6]  /  [-]{1}", defeatNum, totalNum);

        int getGoldCount = HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().m_attackGetGoldCount;
        info.attrList.Add(HKTreaSureDefine.TreaSureType.Gold, getGoldCount);

        info.CombatResults = isWin == true ? 2 : 3;
        info.winText = isWin == true ? "Victory" : "Defeat";
        info.showMaxParticle = true;

        obj.GetComponent<HKUIGradeWindow>().ShowGrade(info, null, null);

    }

    /// <summary>
    /// Schedules six callbacks at delays 5 - i, that is 0 to 5. Delays 0 to 4 post "5" down to "1
    /// sec to the result", and the callback at delay 5 opens the grade window with the given info.
    /// </summary>
    public static void ShowWorldBoss(GradeInfo gradeInfo)
    {
        for (int i = 5; i >= 0; i--)
        {
            // The per-iteration copy is needed because every lambda shares the loop variable i,
            // which would read -1 once the loop ends.
            int iCopy = i;
            HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(5 - i, delegate
            {
                if (iCopy > 0)
                {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("[77e8ef]{0}[-] sec to the result", iCopy), int.MaxValue);
                    return;
                }

                ShowGuildBossWorldBoss(gradeInfo);
            });
        }
    }
    /// <summary>
    /// Shows the caller's GradeInfo as it is, without setting showGradeType.
    /// </summary>
    private static void ShowGuildBossWorldBoss(GradeInfo gradeInfo)
    {
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.GradeWindow, false);

        if (obj == null)
        {
            HKDebug.Error("获取不到统一结算界面", "HKDEBUG");
            return;
        }

        obj.GetComponent<HKUIGradeWindow>().ShowGrade(gradeInfo, null, null);
    }

    /// <summary>
    /// Stores the result on HKHuntKillManager. While isShowHuntKillTipsWin is true, it records 2 in
    /// closeKillTipsWinExecuteType instead of showing, which leaves the display to whatever reads
    /// that flag.
    /// </summary>
    public static void SetHuntKill(int ranking, int killNum, int huntIntegral, int honor, int integral)
    {
        GradeInfo info = new GradeInfo();
        info.showGradeType = HKUIDefine.WindowType.HuntKillWindow;
        info.CombatResults = 2;
        info.winText = "Battle result";
        info.commonTypeName1 = "Survival Rank";
        info.commonValue1 = ranking.ToString();
        info.commonTypeName2 = "Killed:";
        info.commonValue2 = killNum.ToString();
        info.commonTypeName3 = "Pts.:";
        info.commonValue3 = huntIntegral.ToString();
        info.attrList.Add(HKTreaSureDefine.TreaSureType.Honor, honor);
        info.attrList.Add(HKTreaSureDefine.TreaSureType.Integral, integral);
        HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().gradeInfo = info;
        if (HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().isShowHuntKillTipsWin == false)
        {
            ShowHuntKill();
        }
        else
        {
            HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().closeKillTipsWinExecuteType = 2;
        }
    }

    /// <summary>
    /// Resets the deferred flag to 0 first, so a pending request counts as handled even when no
    /// gradeInfo is stored. Counts down 3, 2, 1 at delays 0 to 2. At delay 3 it closes
    /// HuntKillRoomWindow and shows the manager's gradeInfo as it is at that moment.
    /// </summary>
    public static void ShowHuntKill()
    {
        HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().closeKillTipsWinExecuteType = 0;
        if (HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().gradeInfo == null)
        {
            return;
        }
        for (int i = 3; i >= 0; i--)
        {
            int iCopy = i;
            HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(3 - i, delegate
            {
                if (iCopy > 0)
                {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("[77e8ef]{0}[-] sec to the result", iCopy), int.MaxValue);
                    return;
                }
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.HuntKillRoomWindow, true);
                GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.GradeWindow, false);
                if (obj == null)
                {
                    HKDebug.Error("获取不到统一结算界面", "HKDEBUG");
                    return;
                }
                obj.GetComponent<HKUIGradeWindow>().ShowGrade(HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().gradeInfo, null, null);
            });
        }
    }
    public static void ShowRift(int _type)
    {
    }



    /// <summary>
    /// Returns false for null. Most types need an exact scene name, WorldMap and HuntKillWindow use
    /// their own checks, and any other type also returns false.
    /// </summary>
    public static bool VerifyGradeScene(GradeInfo gradeInfo)
    {
        if (gradeInfo == null)
        {
            return false;
        }

        string nowScene = HKToolsUtil.GetCurrentSceneNameByRuntime();

        switch (gradeInfo.showGradeType)
        {
            case HKUIDefine.WindowType.ShiLianZhiDiWindow:
                return nowScene == "HKScene_ShiLianZhiDi";
            case HKUIDefine.WindowType.DungeonWindow:
                return nowScene == "HKScene_Dungeon";
            case HKUIDefine.WindowType.LadderWindow:
                return nowScene == "HKScene_PveTianTi";
            case HKUIDefine.WindowType.QueRomitWindow:
                return nowScene == "HKScene_QueRomit";
            case HKUIDefine.WindowType.GuildTeamWindow:
                return nowScene == "HKScene_GuildBoss";
            case HKUIDefine.WindowType.JingJiChangWindow:
                return nowScene == "HKScene_1V1Test";
            case HKUIDefine.WindowType.RiftWindow:
                return nowScene == "HKScene_ShiKongLieXi";
            case HKUIDefine.WindowType.WorldMap:
                return App.Make<MainScene>().GetComponent<AppSceneCheckComponent>().IsInSignleInstance();
            case HKUIDefine.WindowType.HuntKillWindow:
                return CommonTools.IsInHuntKill();
        }

        return false;
    }




    //清空gradeInfo里值为0的属性
    public static void ClearGradeInfo(GradeInfo _gradeInfo)
    {
        // Null or empty input leaves everything unchanged.
        if (_gradeInfo != null && _gradeInfo.attrList.Count > 0)
        {
            // Keys are collected first because removing from a Dictionary inside its foreach would
            // invalidate the enumerator.
            List<HKTreaSureDefine.TreaSureType> delectAttList = new List<HKTreaSureDefine.TreaSureType>();
            foreach (var keyValuePair in _gradeInfo.attrList)
            {
                if (keyValuePair.Value == 0)
                {
                    delectAttList.Add(keyValuePair.Key);
                }
            }
            if (delectAttList.Count >= 0)
            {
                for (int i = 0; i < delectAttList.Count; i++)
                {
                    HKTreaSureDefine.TreaSureType att = delectAttList[i];
                    if(_gradeInfo.attrList.ContainsKey(att))
                    { 
                        _gradeInfo.attrList.Remove(att);
                    }
                }
            }
        }
    }
}
