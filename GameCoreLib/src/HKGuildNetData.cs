/*
 * Keeps the local player's guild state as a singleton component: identity, rank, experience, altar
 * counters, boss progress, tech levels, red envelopes, worship and prestige rewards, and guild-war
 * messages. Callers push values in through the Set and Change methods. Several of these also
 * refresh open windows, red-dot tips or hero UI, so the fields are not plain storage. Rank checks
 * compare `place` numerically, where a smaller number is a higher position and 0 is the top.
 * Boss-stage queries turn the stored progress id into chapter and level through the boss config
 * table. ResetGuildInfo and ClearData each wipe a different subset of this state.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using System.Linq;
using ElnoDex;
using CatLib;


public class HKGuildNetData : HKSingletonMonoBehaviour<HKGuildNetData>
{
	/// <summary>
	/// A value above zero means the player is in a guild; IsHaveGuild, GetGuildName, GetHeroPlace
	/// and the tip checks all rely on this.
	/// </summary>
	public int guildId = 0;
	public int grade = 0;
	public int guildWelfareGrade;
	public int icon = 0;
	public string guildName;
	public string guildNotice;
	//获得时客户端会做转换
	public int place = 0;
	//公会的经验值
	public int currExp = 0;
	public int currActivity = 0;

	public int altarGiftPorgress = 0;
	//神坛可以加速次数
	public int guildAltarMaxNum;
	//公会神坛可以领取的奖励
	public List<int> guildAltarGetGift = new List<int>();
	//下标0 1 2分别存放加速类型1,2,3已加速的次数
	public int[] guildAltarLastNums = new int[3];

	//公会boss当前进度（id）
	private int guildBossProgressId = 0;
    //公会BOSS队伍入场
    private bool guildBossTeamCanEnter = false;

	private int guildMercenHunFatigueNum = 0;

	public int guildTempleReceiveType = 0;

	public int offlineRewardNum = 0;
	public int checkApplyNum = 0;

	//公会申请条件 0自由加入 1申请加入 2拒绝加入
	public int guildLimitTypeIndex = 0;
	//公会申请条件获得角色等级 0 20 30 40 50 60
	public int guildLimitGradeIndex = 0;
	//马线奖励可累计的最大时间，单位秒
	public int guildLineRewardNum = 4 * 60 * 60;

	/// <summary>
	/// Indexed by `icon`; GetCurrGuildIcon turns a negative index into 0 before reading.
	/// </summary>
	public readonly string[] icons = new string[] {"UI_Union_Icon01", "UI_Union_Icon02", "UI_Union_Icon03", "UI_Union_Icon04", "UI_Union_Icon05",
		"UI_Union_Icon06"
	};
	/// <summary>
	/// Indexed by `place`, so 0 is the top rank and 5 the lowest; every permission check below
	/// compares ranks by these indices.
	/// </summary>
	public readonly string[] places = new string[] {"Leader", "Co-leader", "Elder", "Officer", "Commander", "Member"
	};
	/// <summary>
	/// Parallel with guildLimitTypeIndex: 0 free, 1 apply, 2 reject.
	/// </summary>
	public string[] guildLimitType = new string[] { "Free to join", "Apply to join", "Reject all"};
	public string[] guildLimitGrade = new string[] { "No limit", "Lv. 20", "Lv. 30", "Lv. 40", "Lv. 50", "Lv. 60"};
	/// <summary>
	/// Numeric level for each label in guildLimitGrade at the same index, e.g. index 2 gives "Lv.
	/// 30" and 30.
	/// </summary>
	private int[] guildLimitGradeValue = new int[] { 0, 20, 30, 40, 50, 60 };
	private table_guild_up _currTableGuildUp = new table_guild_up();
	/// <summary>
	/// Lazily cached upgrade row for the current grade: when `grade` changes from 3 to 4, the next
	/// read sees level 3 != 4 and reloads the row for level 4.
	/// </summary>
	public table_guild_up CurrTableGuildUp
	{
		get
		{
			if (_currTableGuildUp == null || _currTableGuildUp.level != grade)
			{
				_currTableGuildUp = DataBaseManager<HKGuildUpManager, table_guild_up>.GetInstance().GetGuildUp(grade);
			}
			return _currTableGuildUp;
		}
	}

	public int myLikeCount = 0;
	public int lastLikeType = 0;
	public int prestige = 0;

	//钻石排名膜拜奖励
	public Dictionary<byte, HKLikeStageVo> likeStageRankingDict = new Dictionary<byte, HKLikeStageVo>();
	public List<byte> likeStageFreeRankingList = new List<byte>();
	public List<int> prestigeIds;


    //公会boss
	public bool GuildBossCanEnter
	{
		get
		{
			return guildBossTeamCanEnter;
		}
		// Storing the flag first matters, because the tip refresh, the open boss window's entry
		// count and GuildShowTips may read the new state.
		set
		{
			guildBossTeamCanEnter = value;
			HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().ChangeFunctionListTips(HKUIDefine.WindowType.GuildTeamWindow, HKSingletonMonoBehaviour<HKGuildRedManager>.GetInstance().GuildBossTips());
			HKUIGuildBossWindow guildBossWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIGuildBossWindow>(HKUIDefine.WindowType.GuildBossWindow, false);
			if (null != guildBossWindow && guildBossWindow.detailsTip.gameObject.activeInHierarchy)
			{
				guildBossWindow.detailsTip.SetLabelEnterNum();
			}
			HKGuildManage.GuildShowTips();
		}
	}

	public int GuildMercenHunFatigueNum
	{
		get
		{
			return guildMercenHunFatigueNum;
		}
		// The mercenary hunt manager is told after the value is stored, so it can read the new
		// count.
		set
		{
			guildMercenHunFatigueNum = value;
			HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().ChangeFatigueNum();
		}
	}

	#region 公会信息数据
	
	/// <summary>
	/// guildId is assigned before ChangeGuildCurrExp runs, because that method checks IsHaveGuild
	/// to decide whether to refresh the details window. The hero's UI is re-initialised afterwards
	/// so the displayed guild name follows the new data.
	/// </summary>
	public void SetDataForCreate(int _guildId, int _grade, int _icon, string _GuildName, int _place, int _currExp, int _guildWelfareGrade, string _guildNotice, int _currActivity)
	{
		guildId = _guildId;
		grade = _grade;
		icon = _icon;
		guildName = _GuildName;
		place = _place;
		ChangeGuildCurrExp(_currExp);
		guildWelfareGrade = _guildWelfareGrade;
		guildNotice = _guildNotice;
		currActivity = _currActivity;
		//刷新自己名字公会名
		if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero != null && HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.ui != null)
		{
			HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.ui.Init(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero);
		}
	}
	//改变经验值
	public void ChangeGuildCurrExp(int _currExp)
	{
		currExp = _currExp;
		List<HKTreaSureDefine.TreaSureType> treasureType = new List<HKTreaSureDefine.TreaSureType>();
		treasureType.Add(HKTreaSureDefine.TreaSureType.GuildExp);
		HKEventSystem.getInstance().broadcastEvent(1020, treasureType);
		//刷新公会红点
		HKUIGuildMainWindow rankingFrame = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIGuildMainWindow>(HKUIDefine.WindowType.GuildMainWindow, false);
		if (null != rankingFrame)
		{
			rankingFrame.ChangeItemRed(HKModuleDefine.moduleType.GuildBuild);
		}
		if (IsHaveGuild())
		{
			HKUIGuildDetailsWindow guildDetailsWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIGuildDetailsWindow>(HKUIDefine.WindowType.GuildDetailsWindow, false);
			if (null != guildDetailsWindow)
			{
				guildDetailsWindow.SetGuildExp();
			}
		}
	}
	//军团等级提升的能量
	public void ChangeGuildActivity(int _activity)
	{
		currActivity = _activity;
	}
	//清除公会数据
	public void ResetGuildInfo()
	{
		SetDataForCreate(0, 0, 0, string.Empty, 0, 0, 0, string.Empty, 0);
		SetGuildAltarData(0, string.Empty, 0);
		techData.Clear();
		App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Globle_MenuWindow_Refresh_Btn_State_Event, HKModuleDefine.moduleType.GuildLikeStage);
	}
	//是否有军团
	public bool IsHaveGuild()
	{
		return guildId > 0;
	}
	//获得军团头像名
	public string GetGuildIcon(int index)
	{
		return icons[index];
	}
	//军团名
	public string GetGuildName()
	{
		if (guildId > 0)
		{
			return guildName;
		}
		return string.Empty;
	}
	//当前头像
	public string GetCurrGuildIcon()
	{
		if (icon < 0)
		{
			icon = 0;
		}
		return icons[icon];
	}
	//公会加入条件
	public string GetGuilJoinLimit()
	{
		// With grade index 1 and type index 1 this yields "Requirement:Lv. 20(Apply to join)".
		return string.Format("{0}{1}({2})", "Requirement:", guildLimitGrade[guildLimitGradeIndex], guildLimitType[guildLimitTypeIndex]);
	}

	public int GetGuildJoinLimitGrade(int index)
	{
		return guildLimitGradeValue[index];
	}

	public string GetGuildJoinLimitType(int index)
	{
		return guildLimitType[index];
	}

	//公会称号
	public string GetHeroPlace()
	{
		if (IsHaveGuild())
		{
			return GetPlaceByType(place);
		}
		return string.Empty;
	}

	public string GetPlaceByType(int _type)
	{
		return places[_type];
	}
	//改变职位
	public void ChangePlace(int _place)
	{
		place = _place;
		HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("Your position has been changed to {0}", GetPlaceByType(_place)));
	}

	//军团是否是团长
	public bool IsUpGrade()
	{
		// Only the top rank, place 0, passes.
		return place == 0;
	}

	//军团boss是否有奖励管理权限
	public bool IsGuildBossRewardManager()
	{
		return place == 0;
	}

	/// <summary>
	/// 是否是团长，只有团长更改军团图标
	/// </summary>
	public bool IsChangeGuildIcon()
	{
		return place == 0;
	}

	//军团是否可以操作
	public bool IsChangeGuildNotice()
	{
		// Ranks 0 and 1 pass.
		return place <= 1;
	}
	/// <summary>
	/// 职位不低于4才可以设置自动同意加入军团
	/// </summary>
	public bool IsManagerForRecruit(bool showTips = false)
	{
		if (place > 4)
		{
			if (showTips)
			{
				HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("Only {0} or higher position can perform the operation", GetPlaceByType(4)));
			}
			return false;
		}
		return true;
	}

	/// <summary>
	/// 移除军团成员的权限
	/// </summary>
	/// <param name="changeHeroId">被操作角色的Id</param>
	/// <param name="changeHeroPlace">被操作角色的职称</param>
	/// <param name="showTips">是否显示错误信息</param>
	/// <returns></returns>
	public bool IsGuildRemoveMember(int changeHeroId, int changeHeroPlace, bool showTips = false)
	{
		if (changeHeroId == HKSpriteManager.heroId)
		{
			if (showTips)
			{
				HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Unavailble on yourself");
			}
			return false;
		}

		if (place != 0 && place != 1)
		{
			if (showTips)
			{
				HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("Only {0} or higher position can perform the operation", GetPlaceByType(1)));
			}
			return false;
		}

		if (changeHeroPlace <= place)
		{
			if (showTips)
			{
				HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Available for only member below your position");
			}
			return false;
		}
		return true;
	}

	/// <summary>
	/// 军团权限设置（团长、副团长）
	/// </summary>
	/// <param name="showTips">是否显示错误信息</param>
	/// <returns></returns>
	public bool IsGuildSetJoinLimit(bool showTips = false)
	{
		if (place != 0 && place != 1)
		{
			if (showTips)
			{
				HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("Only {0} or higher position can perform the operation", GetPlaceByType(1)));
			}
			return false;
		}
		return true;
	}

	/// <summary>
	/// 任命职称的权限
	/// </summary>
	/// <param name="changeHeroId">被操作角色的Id</param>
	/// <param name="changeHeroPlace">被操作角色的职称</param>
	/// <param name="showTips">是否显示错误信息</param>
	/// <returns></returns>
	public bool IsGuildChangePlace(int changeHeroId, int changeHeroPlace, bool showTips = false)
	{
		if (changeHeroId == HKSpriteManager.heroId)
		{
			if (showTips)
			{
				HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Unavailble on yourself");
			}
			return false;
		}

		if (place > 3)
		{
			if (showTips)
			{
				HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("Only {0} or higher position can perform the operation", GetPlaceByType(3)));
			}
			return false;
		}

		if (changeHeroPlace <= place)
		{
			if (place != 0 || changeHeroPlace != 0)
			{ 
				if (showTips)
				{
					HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Available for only member below your position");
				}
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// 公会升级权限
	/// </summary>
	public bool IsGuildHallUpGrade(bool showTips = false)
	{
		// Same rank rule as IsGuildSetJoinLimit: only places 0 and 1.
		if (place != 0 && place != 1)
		{
			if (showTips)
			{
				HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("Only {0} or higher position can perform the operation", GetPlaceByType(1)));
			}
			return false;
		}
		return true;
	}

	#endregion

	#region 公会神坛数据

	/// <summary>
	/// Parses a '#'-separated list, e.g. "1#3" gives [1, 3]. An empty string leaves the list
	/// cleared. A null string throws at Length, and a non-numeric piece throws in int.Parse. When
	/// the string is non-empty, the list is replaced by a new instance.
	/// </summary>
	public void SetGuildAltarData(int _guildAltarMaxNum, string getGiftStr, int _altarGiftPorgress)
	{
		guildAltarMaxNum = _guildAltarMaxNum;
		altarGiftPorgress = _altarGiftPorgress;
		guildAltarGetGift.Clear();
		if (getGiftStr.Length > 0)
		{
			guildAltarGetGift = getGiftStr.Split('#').Select(s => int.Parse(s)).ToList();
		}
	}

	/// <summary>
	/// Remaining count per speed-up type equals max minus used, so it depends on guildAltarMaxNum
	/// from SetGuildAltarData being set first. Max 5 with used [2,0,5] gives [3,5,0]. The input
	/// needs at least three entries.
	/// </summary>
	public void SetGuildAltarLastNums(int[] _atartNum)
	{
		for (var i = 0; i < guildAltarLastNums.Length; i++)
		{
			guildAltarLastNums[i] = guildAltarMaxNum - _atartNum[i];
		}
	}

	//获得剩余次数
	public int GetGuildAltarLastNum(int _type)
	{
		if (guildAltarLastNums.Length > _type)
		{
			return guildAltarLastNums[_type];
		}
		return 0;
	}

	//验证捐献金额类型是否充足
	public bool VerifyDonationCoin(int _type, table_guild_up model)
	{
		if (_type == 1)
		{
			int hero_gold = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.gold;
			return hero_gold >= model.donate_gold_number;
		}
		else
		{
			int hero_diamond = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.GetAllDiamond();
			if (_type == 2)
			{
				return hero_diamond >= model.donate_diamond1_number;
			}
			else if (_type == 3 && hero_diamond >= model.donate_diamond2_number)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// 公会福利升级条件
	/// </summary>
	/// <param name="_tips">不满足条件下的提示</param>
	/// <returns>是否满足条件</returns>
	public bool VerifyGuildFuliUp(int next_level_exp, out string _tips)
	{
		bool mask = true;
		_tips = string.Empty;
		if (HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().grade <= HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildWelfareGrade)
		{
			mask = false;
			_tips = "Guild benefit level cannot exceed guild level";
		}

		if (mask && HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().currExp < next_level_exp)
		{
			mask = false;
			_tips = "Insufficient guild EXP";
		}
		return mask;
	}

    #endregion

    #region 公会boss


    /// <summary>
    /// 设置公会boss数据
    /// </summary>
    /// <param name="_guildBossProgressId"></param>
    public void SetGuildBoss(int _guildBossProgressId)
	{
		// Clearing first keeps the progress id at 0 until the new value is assigned.
		ClearGuildBoss();
		guildBossProgressId = _guildBossProgressId;
	}

	/// <summary>
	/// 返回关卡状态
	/// </summary>
	/// <param name="_chapterId"></param>
	/// <param name="_levelId"></param>
	/// <returns>2:可战斗 3:不可战斗 4：已经打过</returns>
	public int GetGuildBossProgress(int _chapterId, int _levelId)
	{
		if (guildBossProgressId < 1)
		{
			if (_chapterId == 1 && _levelId == 1)
			{
				return 2;
			}
			else
			{
				return 3;
			}
		}
		else
		{
			table_guild_boss_config schedule = DataBaseManager<HKGuildBossConfigManager, table_guild_boss_config>.GetInstance().GetData(guildBossProgressId);
			table_guild_boss_config guildBossConfig = DataBaseManager<HKGuildBossConfigManager, table_guild_boss_config>.GetInstance().GetMaxLevelByChapter(schedule.chapter_id);
			int schedule_chapterId = schedule.chapter_id;
			var guildBossLevel = DataBaseManager<HKGuildBossConfigManager, table_guild_boss_config>.GetInstance().GetDataById(_chapterId, _levelId);
			if (schedule.id + 1 == guildBossLevel.id)
			{
				return 2;
			}
			else if (schedule_chapterId > _chapterId || (schedule_chapterId == _chapterId && schedule.level_id >= _levelId))
			{
				return 4;
			}
			else
			{
				return 3;
			}
		}
	}

	/// <summary>
	/// A chapter is open up to the progress chapter, plus the next one once progress sits on the
	/// chapter's last level. Progress on the last level of chapter 2 opens chapter 3; with no
	/// progress, only chapter 1 is open.
	/// </summary>
	public bool GuildBossIsOpen(int _chapterId)
	{
		if (guildBossProgressId < 1)
		{
			return _chapterId == 1;
		}
		else
		{
			table_guild_boss_config schedule = DataBaseManager<HKGuildBossConfigManager, table_guild_boss_config>.GetInstance().GetData(guildBossProgressId);
			table_guild_boss_config guildBossConfig = DataBaseManager<HKGuildBossConfigManager, table_guild_boss_config>.GetInstance().GetMaxLevelByChapter(schedule.chapter_id);
			int schedule_chapterId = schedule.chapter_id;
			if (guildBossConfig.id == schedule.id)
			{
				schedule_chapterId += 1;
			}
			return schedule_chapterId >= _chapterId;
		}
	}

	/// <summary>
	/// 清楚公会boss数据
	/// </summary>
	public void ClearGuildBoss()
	{
		guildBossProgressId = 0;
	}
	/// <summary>
	/// Earlier chapters show their highest level, later chapters show 0, and the progress chapter
	/// shows the progress level.
	/// </summary>
	public int GetShowLevelByChapter(table_guild_boss_config _data)
	{
		if (guildBossProgressId < 1)
		{
			return 0;
		}
		else
		{
			table_guild_boss_config schedule = DataBaseManager<HKGuildBossConfigManager, table_guild_boss_config>.GetInstance().GetData(guildBossProgressId);
			table_guild_boss_config guildBossConfig = DataBaseManager<HKGuildBossConfigManager, table_guild_boss_config>.GetInstance().GetMaxLevelByChapter(schedule.chapter_id);
			int schedule_chapterId = schedule.chapter_id;
			if (schedule_chapterId > _data.chapter_id)
			{
				return DataBaseManager<HKGuildBossConfigManager, table_guild_boss_config>.GetInstance().GetMaxLevelByChapter(_data.chapter_id).level_id;
			}
			else if (schedule_chapterId < _data.chapter_id)
			{
				return 0;
			}
			else
			{
				return schedule.level_id;
			}
		}
	}

	#endregion

	#region 公会科技

	/// <summary>
	/// Each key and value pair is passed together to the tech table lookup in CheckGuildTechTip.
	/// </summary>
	public Dictionary<int, int> techData = new Dictionary<int, int>();

	/// <summary>
	/// Stores the caller's dictionary itself, so a later techData.Clear in ResetGuildInfo or
	/// ClearData also empties that caller's dictionary.
	/// </summary>
	public void SetGuildTechData(Dictionary<int, int> _techData)
	{
		techData = _techData;
	}

	//公会科技红点监测
	public bool CheckGuildTechTip()
	{
		if (HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().grade < 3)
		{
			return false;
		}
		if (HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().place != 0)
		{
			return false;
		}
		Dictionary<int, int> techData = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().techData;
		table_guild_keji keji_model;
		table_guild_up guildUpMoel = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().CurrTableGuildUp;
		foreach (KeyValuePair<int, int> kv in techData)
		{
			keji_model = DataBaseManager<HKGuildTechManager, table_guild_keji>.GetInstance().GetData(kv.Key, kv.Value);
			if (keji_model.guild_fund != -1 && keji_model.level < guildUpMoel.guild_keji_level_max)
			{
				if (HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().currExp >= keji_model.guild_fund)
				{
					return true;
				}
			}
		}
		return false;
	}

	#endregion

	#region 公会排行榜钻石膜拜数据

	//获取钻石膜拜奖励系数加成
	public int GetLikeRewardAddition()
	{
		int addition = 0;
		if (place == 0)
		{
			addition = HKGameParam.guild_worship_hz;
		}
		else if (place == 1)
		{
			addition = HKGameParam.guild_worship_fhz;
		}

		return addition;
	}

	/// <summary>
	/// Returns null when no entry exists for the rank.
	/// </summary>
	public HKLikeStageVo GetLikeStageVo(byte _rank)
	{
		HKLikeStageVo vo = null;
		likeStageRankingDict.TryGetValue(_rank, out vo);
		return vo;
	}

	//公会排行榜钻石膜拜阶段的红点监测
	public bool CheckLIkeStageTip()
	{
		if (guildId == 0)
		{
			return false;
		}
		if (likeStageFreeRankingList.Count > 0)
		{
			return true;
		}
		if (CheckPrestigeTip())
		{
			return true;
		}
		return false;
	}

	#endregion

	#region 声望领取累计红点
	//声望领取累计红点
	public bool CheckPrestigeTip()
	{
		if (guildId == 0)
		{
			return false;
		}
		if (prestigeIds == null)
		{
			return false;
		}

		List<table_guild_prestige_reward> rewardList = DataBaseManager<HKGuildPrestigeRewardManager, table_guild_prestige_reward>.GetInstance().GetAllData();
		if (prestigeIds.Count >= rewardList.Count)
		{
			return false;
		}

		for (int i = 0; i < rewardList.Count; i++)
		{
			if (prestige >= rewardList[i].prestige_num)
			{
				if (!prestigeIds.Contains(rewardList[i].id))
				{
					return true;
				}
			}
		}

		return false;
	}

	#endregion

	#region 军团红包相关

	public Dictionary<int, HKGuildRedEnvelopeVo> RedEnvelopeData = new Dictionary<int, HKGuildRedEnvelopeVo>();

	public void SetRedEnvelopeData(Dictionary<int, HKGuildRedEnvelopeVo> _redEnvelopeData)
	{
		// Keeps the caller's dictionary itself, like SetGuildTechData.
		RedEnvelopeData = _redEnvelopeData;
	}

	public HKGuildRedEnvelopeVo GetRedEnvelopeById(int _id)
	{
		HKGuildRedEnvelopeVo vo = null;
		RedEnvelopeData.TryGetValue(_id, out vo);
		return vo;
	}

	/// <summary>
	/// Dictionary.Add throws if an envelope with the same id is already stored.
	/// </summary>
	public void AddRedEnvelope(HKGuildRedEnvelopeVo _vo)
	{
		RedEnvelopeData.Add(_vo.id, _vo);
	}

	public void RemoveRedEnvelopeById(int _id)
	{
		RedEnvelopeData.Remove(_id);
	}

	/// <summary>
	/// An _id of 0 matches any envelope. Only the first openable match is handled, and the loop
	/// stops there even when the main city window is closed. The simple window is created under the
	/// main city's bottom object at y 360 if it is not open yet.
	/// </summary>
	public void OpenSimpleRedEnvelope(int _id = 0)
	{
		foreach (HKGuildRedEnvelopeVo vo in RedEnvelopeData.Values)
		{
			if (_id == 0 || _id == vo.id)
			{
				if (vo.CanOpen())
				{
					HKCityMainWindowLayer rankingFrame = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKCityMainWindowLayer>(HKUIDefine.WindowType.MainCity, false);
					if (rankingFrame != null)
					{
						HKGuildRedEnvelopeSimpleWindow moh = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKGuildRedEnvelopeSimpleWindow>(HKUIDefine.WindowType.GuildRedEnvelopeSimpleWindow, false);
						if (moh == null)
						{
							moh = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().Attach<HKGuildRedEnvelopeSimpleWindow>(HKUIDefine.WindowType.GuildRedEnvelopeSimpleWindow, rankingFrame, rankingFrame.m_bottomObject.transform, new Vector3(0, 360, 0));
						}
						moh.SetData(vo);
					}
					break;
				}
			}
		}
	}

	public bool CheckRedEnvelopeTip()
	{
		foreach (HKGuildRedEnvelopeVo vo in RedEnvelopeData.Values)
		{
			if (vo.CanOpen())
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// An unknown id is ignored; otherwise the raw state number is cast onto the envelope's state
	/// enum.
	/// </summary>
	public void RedEnvelopeStateChange(int _id, int _state)
	{
		HKGuildRedEnvelopeVo vo = GetRedEnvelopeById(_id);
		if (vo == null)
		{
			return;
		}
		vo.state = (HKCustomDefine.公会红包状态)_state;
	}

	#endregion

	#region 公会战数据

	public long guildFightLastTime = 0;   //倒计时总秒数
	public DateTime guildFightReceiveTime;      //接受信息时间

	/// <summary>
	/// 获取公会战倒计时
	/// </summary>
	public string GetGuildFightCountDown()
	{
		bool isOpen = HKSingletonMonoBehaviour<HKActivityNetDataManager>.GetInstance().ActivityIsOpen((int)ActivityEvent.GuildWar);
		if (isOpen)
		{
			string tip = DataBaseManager<HKModuleOpenManager, table_model_open>.GetInstance().GetModuleOpenDataByModuleId(HKModuleDefine.moduleType.GuildWar).model_name_i18n;
			return string.Format("{0} In progress", tip);
		}
		int lastSecond = (int)(guildFightLastTime - CommonTools.GetLastSecond(guildFightReceiveTime));
		if (lastSecond <= 0)
		{
			lastSecond = 0;
		}
		return CommonTools.GetMinHoursBySecond1(lastSecond);
	}

	public List<string> GuldFightSceneMsgList = new List<string>();

	/// <summary>
	/// Appends the model's tips to the queue and opens the scene window's message panel if it is
	/// hidden, so queued messages start being shown.
	/// </summary>
	public void AddGuildFightSceneMsgModel(HKUIGuildFightSceneMsgModel _model)
	{
		GuldFightSceneMsgList.AddRange(_model.GetTip());
		if (GuldFightSceneMsgList.Count > 0)
		{
			HKUIGuildFightSceneWindow guildFightSceneWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIGuildFightSceneWindow>(HKUIDefine.WindowType.GuildFightSceneWindow, false);
			if (null != guildFightSceneWindow && !guildFightSceneWindow.msgTip.gameObject.activeInHierarchy)
			{
				guildFightSceneWindow.msgTip.OnOpen();
			}
		}
	}

	/// <summary>
	/// Pops messages in arrival order and returns an empty string once the queue is empty.
	/// </summary>
	public string GetGuildFightSceneNextMsg()
	{
		if (GuldFightSceneMsgList.Count == 0)
		{
			return string.Empty;
		}
		string tip = GuldFightSceneMsgList[0];
		GuldFightSceneMsgList.RemoveAt(0);
		return tip;
	}

	#endregion

	#region 公会数据清理
	/// <summary>
	/// Drops guild membership and per-guild collections but keeps name, rank, EXP and altar values.
	/// Because guildId becomes 0, IsHaveGuild and the tip checks treat the player as guildless.
	/// </summary>
	public void ClearData()
	{
		guildId = 0;
		//清除boss
		ClearGuildBoss();
		//清除科技数据
		techData.Clear();
		//清除公会红包相关
		RedEnvelopeData.Clear();
		//清除排行榜、膜拜相关
		likeStageFreeRankingList.Clear();

		prestige = 0;

		GuldFightSceneMsgList.Clear();
	}
	#endregion
}
