/*
 * Holds guild constants and enums, plus static helpers that turn table data into UI values: boss
 * progress for a slider and percentage label, an effect prefab path and local offset for each
 * guild module, and time strings for the signup and two round periods. GetGuildModelEffect and
 * GetGuildModelEffectPostion switch over the same module types, so each module's path pairs with
 * its offset. Modules outside the list get an empty path and a zero offset. The three time
 * properties all read one description string from activity 30001 and pick the segment at index 0,
 * 1 or 2.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class HKGuildDefine  
{  
    public static int guildOffLineRewardItemId = 1011;//离线领取需要的道具
    public static int GuildBossRewardApplyNumTip = 3;
    public static int GuildFightSceneGuanqiaId = 9998;//公会战场景关卡ID
    public static int CampMaxShowPlayerNum = 5;
    public static int FightVictoryReusltNum = 2000;
    public enum FightType
    {
        S=1,
        A=2,
        B=3,
        C=4,
        D=5,
    }
    public static int guildFightRedCampType = 1;

    /// <summary>
    /// Treats the level id as the number of levels reached and divides it by the count of levels
    /// the boss config lists for the chapter. Example: level 3 of a 4-level chapter gives 0.75 on
    /// the slider and "75%" on the label. Level 2 of 3 gives 0.666…, and the int cast truncates the
    /// label to "66%".
    /// </summary>
    public static void SetGuildBossProgress(int _chapterId,int _levelId,UILabel _labelProgressNum,UISlider _sliderProgress)
    {
        List<table_guild_boss_config> _list= DataBaseManager<HKGuildBossConfigManager, table_guild_boss_config>.GetInstance().GetLevelsByChapter(_chapterId);

        int _currentNum = _levelId;
        int _count = _list.Count;
        // Both operands are cast to float, because integer division would give 0 for every level
        // below the count.
        float _pro = (float)_currentNum / (float)_count;
        _sliderProgress.value = _pro;
        _labelProgressNum.text = string.Format("{0}%", ((int)(_pro*100)));
    }

    public enum FightActivityState
    {
        NoOpen = 0,//没有开启
        FirstGroup = 1,//1组在战斗
        FirstGroupStart = 2,//1组开始准备
        FirstGroupEnd = 3,//1组结束 休息
        SecondStart = 4,//2组开始
        SecondEnd = 5,//2组结束 
    }

    /// <summary>
    /// Maps a guild module to its UI effect prefab path. Any module not listed falls through to
    /// string.Empty.
    /// </summary>
    public static string GetGuildModelEffect(HKModuleDefine.moduleType _modelType)
    {
        switch(_modelType)
        {
            case HKModuleDefine.moduleType.GuildDetails:
                return "FX/UI/FX_UI_GH_Dating";
            case HKModuleDefine.moduleType.GuildDonation:
                return "FX/UI/FX_UI_GH_Juanxian";
            case HKModuleDefine.moduleType.GuildWorship:
                return "FX/UI/FX_UI_GH_Mobai";
            case HKModuleDefine.moduleType.GuildTask:
                return "FX/UI/FX_UI_GH_Renwu";
            case HKModuleDefine.moduleType.GuildShop:
                return "FX/UI/FX_UI_GH_Shangcheng";
            case HKModuleDefine.moduleType.GuildBoss:
                return "FX/UI/FX_UI_GH_Boss";
            case HKModuleDefine.moduleType.GuildRedPacket:
                return "FX/UI/FX_UI_GH_Hongbao";
            case HKModuleDefine.moduleType.GuildRedKeJi:
                return "FX/UI/FX_UI_GH_keji";
            case HKModuleDefine.moduleType.GuildWar:
                return "FX/UI/FX_UI_GH_Zhan";
            case HKModuleDefine.moduleType.GuildTemple:
                return "FX/UI/FX_UI_GH_Fuli";
            case HKModuleDefine.moduleType.GuildBuild:
                return "FX/UI/FX_UI_GH_Jianshe";
            case HKModuleDefine.moduleType.GuildAltar:
                return "FX/UI/FX_UI_GH_Jitan";
        }
        return string.Empty;
    }

    /// <summary>
    /// Gives the local offset for the effect chosen by GetGuildModelEffect. Several modules and the
    /// default all return Vector3.zero, so a zero result does not show whether the module was
    /// mapped.
    /// </summary>
    public static Vector3 GetGuildModelEffectPostion(HKModuleDefine.moduleType _modelType)
    {
        switch (_modelType)
        {
            case HKModuleDefine.moduleType.GuildDetails:
                return new Vector3(0f, -23f, 0f);
            case HKModuleDefine.moduleType.GuildDonation:
                return Vector3.zero;
            case HKModuleDefine.moduleType.GuildWorship:
                return Vector3.zero;
            case HKModuleDefine.moduleType.GuildTask:
                return new Vector3(0f, -120f, 0f);
            case HKModuleDefine.moduleType.GuildShop:
                return new Vector3(0f, -70f, 0f);
            case HKModuleDefine.moduleType.GuildBoss:
                return new Vector3(0f, -33f, 0f);
            case HKModuleDefine.moduleType.GuildRedPacket:
                return Vector3.zero;
            case HKModuleDefine.moduleType.GuildRedKeJi:
                return Vector3.zero;
            case HKModuleDefine.moduleType.GuildWar:
                return new Vector3(0f, -68f, 0f);
            case HKModuleDefine.moduleType.GuildTemple:
                return Vector3.zero;
            case HKModuleDefine.moduleType.GuildBuild:
                return new Vector3(8f, -13f, 0f);
            case HKModuleDefine.moduleType.GuildAltar:
                return new Vector3(15f, 12f, 0f);
        }

        return Vector3.zero;
    }

    #region 报名赛
    /// <summary>
    /// 报名时间段
    /// </summary>
    public static string FightBaoMingTime
    {
        get
        {
            return GetActivtyTime(0);
        }
    }
    /// <summary>
    /// 第一场时间段
    /// </summary>
    public static string FightLunTime1
    {
        get
        {
            return GetActivtyTime(1);
        }
    }
    /// <summary>
    /// 第二场时间段
    /// </summary>
    public static string FightLunTime2
    {
        get
        {
            return GetActivtyTime(2);
        }
    }

    /// <summary>
    /// Splits time_des of activity 30001 on ';' and returns the segment at _type. For "a;b;c", 1
    /// returns "b". _type must be below the segment count, or the array access throws
    /// IndexOutOfRangeException.
    /// </summary>
    public static string GetActivtyTime(int _type)
    {
        string _timeDes = DataBaseManager<HKTableActivityDataManager, table_activity>.GetInstance().GetActivityById(30001).time_des;
        string[] times = _timeDes.Split(';');
        return times[_type];
    }
    #endregion
}
