/*
 * Enumerations for the cross-server battle's scene windows, task kinds, boss reward states,
 * progress states and statue sizes, plus a helper that maps a player's camp value to a display
 * resource key.
 */
using System;
using UnityEngine;

public class HKKuafuzhanDefine
{
	public enum SceneWinType
	{
		Task = 1,
	}

	public enum TaskType
	{
		bigShenxiang = 1,
		smallShenxiang = 2,
		AutoFightKillMonster = 3,
		bossReresh = 4,
	}

	public enum BossRewardType
	{
		None = 0,
		Killed = 1,
		Camp = 2,
		NonCamp = 3,
	}

	//进度类型
	public enum TaskProgressType
	{
		Progress = 0,
		Over = 1,
	}

	public enum ShenxiangType
	{
		Big = 1,
		Small = 2,
	}

	public static int CampMaxShowPlayerNum = 3;

	/// <summary>
	/// Camp values 101, 102 and 103 each map to a fixed resource key string; any other value,
	/// including an unset camp, yields an empty string.
	/// </summary>
	public static string GetCampIocnName(HKPlayerL _playerl)
	{
		int camp = _playerl.campType; 
		switch (camp)
		{
			case 101:
				return "DC_UI_Words_Kuang";
			case 102:
				return "DC_UI_Words_Lu";
			case 103:
				return "DC_UI_Words_Shi";
			default: return string.Empty;
		}
	}
}
