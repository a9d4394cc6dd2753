/*
 * Declares the rift types, task tip categories and boss states, plus helpers that classify a boss
 * config against the hero's level and its kill record, and that map a _diff value to a sprite
 * name.
 */
using UnityEngine;

public class HKRiftDefine 
{
  /// <summary>
  /// Checks run in order: below level_limit gives noOpen, then a level gap at or above the type's
  /// threshold gives highGrade, then a kill gives killed, else challenge; e.g. limit 100, hero 150,
  /// threshold 40 gives highGrade even if killed.
  /// </summary>
  public static RiftBossState GetRiftBossState(table_liexi_boss_config _data)
  {
    var role_lv = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level;
    if (role_lv < _data.level_limit)
    {
      return RiftBossState.noOpen;
    }
    var diffValue = HKGameParam.lxlz_level_diff_value;
    // Config types 2 and 3 match RiftInfernalWin and RiftNobleWin and use their own thresholds.
    if (_data.type == 2)
    {
      diffValue = HKGameParam.lxlz_level_diff_value_dy;
    }
    if (_data.type == 3)
    {
      diffValue = HKGameParam.lxlz_level_diff_value_vip;
    }
    if (role_lv - _data.level_limit >= diffValue)
    {
      return RiftBossState.highGrade;
    }
    if (HKSingletonMonoBehaviour<HKRiftDataManager>.GetInstance().MonsterIsKilled(_data))
    {
      return RiftBossState.killed;
    }
    return RiftBossState.challenge;//挑战状态
  }

  /// <summary>
  /// The mapping runs in reverse, 1 to the _06 sprite and 6 to _01; values outside 1 to 6 return an
  /// empty string.
  /// </summary>
  public static string GetSpriteNameByDiff(int _diff)
  {
    switch (_diff)
    {
      case 1:
        return "UI_Icon_Liehen_06";
      case 2:
        return "UI_Icon_Liehen_05";
      case 3:
        return "UI_Icon_Liehen_04";
      case 4:
        return "UI_Icon_Liehen_03";
      case 5:
        return "UI_Icon_Liehen_02";
      case 6:
        return "UI_Icon_Liehen_01";
    }
    return string.Empty;
  }

  /// <summary>
  /// Cast to int and passed to the task config lookup as the category.
  /// </summary>
  public enum RiftWinTipType
  {
    personalDailyTip = 1,
    personalLeijiTip = 2,
    allLeijiTip = 3,
    killedLogTip = 4,
    rankReward = 5,
  }

  /// <summary>
  /// Values match the config's integer type field, which is cast straight to this enum.
  /// </summary>
  public enum RiftType
  {
    RiftWin = 1,
    RiftInfernalWin = 2,
    RiftNobleWin = 3,
  }
  /// <summary>
  /// 猎戮战场状态 还没有开启，可挑战，已挑战
  /// </summary>
  public enum RiftBossState
  {
    noOpen = 1,
    highGrade = 2,
    killed = 3,
    challenge = 4,
  }
}
