/*
 * Decides whether guild red-dot notifications should show. CheckGuild walks CheckList and stops at
 * the first module that GuildTipForModuleType reports as pending. Each per-module check first
 * passes GuildCommonCheck, which requires the guild system to be open, the module to be open and
 * the player to be in a guild. It then reads state from HKGuildNetData, other manager singletons
 * or config tables. The two lists are built lazily on first access and reused afterwards; the
 * class holds no other state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class HKGuildRedManager : HKSingletonMonoBehaviour<HKGuildRedManager>
{
  private List<HKUIDefine.WindowType> guildWindowTypes;
  private List<HKModuleDefine.moduleType> checkList;

  /// <summary>
  /// The list is built on first read and the same instance is returned afterwards, so anything a
  /// caller adds to it is seen by every later caller.
  /// </summary>
  public List<HKUIDefine.WindowType> GuildWindowTypes
  {
    get
    {
      if (this.guildWindowTypes == null)
      {
        this.guildWindowTypes = new List<HKUIDefine.WindowType>();
        this.guildWindowTypes.Add(HKUIDefine.WindowType.GuildGetWindow);
        this.guildWindowTypes.Add(HKUIDefine.WindowType.GuildMainWindow);
        this.guildWindowTypes.Add(HKUIDefine.WindowType.GuildAltarWindow);
        this.guildWindowTypes.Add(HKUIDefine.WindowType.GuildApplyListWindow);
        this.guildWindowTypes.Add(HKUIDefine.WindowType.GuildChangeIconTip);
        this.guildWindowTypes.Add(HKUIDefine.WindowType.GuildDetailsWindow);
        this.guildWindowTypes.Add(HKUIDefine.WindowType.GuildHallWindow);
        this.guildWindowTypes.Add(HKUIDefine.WindowType.GuildLogWindow);
        this.guildWindowTypes.Add(HKUIDefine.WindowType.GuildMercenDonationWindow);
        this.guildWindowTypes.Add(HKUIDefine.WindowType.GuildOfflineRewardsWindow);
        this.guildWindowTypes.Add(HKUIDefine.WindowType.GuildRankingWindow);
        this.guildWindowTypes.Add(HKUIDefine.WindowType.GuildShopWindow);
        this.guildWindowTypes.Add(HKUIDefine.WindowType.GuildWelfareWindow);
      }
      return this.guildWindowTypes;
    }
  }

  /// <summary>
  /// The order decides which module short-circuits CheckGuild. GuildTask and GuildDonation have no
  /// case in GuildTipForModuleType, so they always yield false there.
  /// </summary>
  public List<HKModuleDefine.moduleType> CheckList
  {
    get
    {
      if (this.checkList == null)
      {
        this.checkList = new List<HKModuleDefine.moduleType>();
        this.checkList.Add(HKModuleDefine.moduleType.GuildDetails);
        this.checkList.Add(HKModuleDefine.moduleType.GuildTask);
        this.checkList.Add(HKModuleDefine.moduleType.GuildBoss);
        this.checkList.Add(HKModuleDefine.moduleType.GuildWar);
        this.checkList.Add(HKModuleDefine.moduleType.GuildShop);
        this.checkList.Add(HKModuleDefine.moduleType.GuildRedPacket);
        this.checkList.Add(HKModuleDefine.moduleType.GuildTemple);
        this.checkList.Add(HKModuleDefine.moduleType.GuildBuild);
        this.checkList.Add(HKModuleDefine.moduleType.GuildAltar);
        this.checkList.Add(HKModuleDefine.moduleType.GuildWorship);
        this.checkList.Add(HKModuleDefine.moduleType.GuildDonation);
        this.checkList.Add(HKModuleDefine.moduleType.GuildRedKeJi);
      }
      return this.checkList;
    }
  }

  public bool CheckGuild()
  {
    // This is the same group-open gate that GuildCommonCheck applies; checking it here skips the
    // whole loop when guilds are closed.
    if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen((Enum) HKModuleDefine.moduleType.Group))
      return false;
    for (int index = 0; index < this.CheckList.Count; ++index)
    {
      if (this.GuildTipForModuleType(this.CheckList[index]))
        return true;
    }
    return false;
  }

  public bool GuildTipForModuleType(HKModuleDefine.moduleType _moduleType)
  {
    // Several of the per-module methods below repeat GuildCommonCheck themselves, so they stay
    // correct when called directly.
    if (!this.GuildCommonCheck(_moduleType))
      return false;
    switch (_moduleType)
    {
      case HKModuleDefine.moduleType.GuildDetails:
        return this.GuildCheckApplyTips();
      case HKModuleDefine.moduleType.GuildBoss:
        return this.GuildBossTips();
      case HKModuleDefine.moduleType.GuildWar:
        // A guild war tip shows whenever activity 609 is reported open, with no further condition.
        return HKSingletonMonoBehaviour<HKActivityNetDataManager>.GetInstance().ActivityIsOpen(609);
      case HKModuleDefine.moduleType.GuildShop:
        return this.GuildShop();
      case HKModuleDefine.moduleType.GuildRedPacket:
        return this.CheckRedEnvelopeTip();
      case HKModuleDefine.moduleType.GuildTemple:
        // The temple tip shows only when guildTempleReceiveType is exactly 1.
        return HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildTempleReceiveType == 1;
      case HKModuleDefine.moduleType.GuildBuild:
        return this.GuildHallTips();
      case HKModuleDefine.moduleType.GuildAltar:
        return this.GuildAltarTips();
      case HKModuleDefine.moduleType.GuildWorship:
        return this.GuildLikeStageTips();
      case HKModuleDefine.moduleType.GuildRedKeJi:
        return this.GuildTechTips();
      default:
        return false;
    }
  }

  public bool GuildCheckApplyTips()
  {
    // Passing None checks only the group gate and guild membership, skipping any per-module open
    // test.
    if (!this.GuildCommonCheck(HKModuleDefine.moduleType.None))
      return false;
    // This needs recruit-manager rights and at least one pending application in checkApplyNum.
    return HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsManagerForRecruit(false) && HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().checkApplyNum > 0;
  }

  public bool GuildLineRewardTips()
  {
    // This is gated on the GuildRedKeJi module and is not reached from GuildTipForModuleType. It
    // is true once offlineRewardNum reaches guildLineRewardNum; for example, 5 against 5 gives
    // true.
    if (!this.GuildCommonCheck(HKModuleDefine.moduleType.GuildRedKeJi))
      return false;
    int num = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().offlineRewardNum;
    return num >= HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildLineRewardNum;
  }

  public bool GuildLikeStageTips()
  {
    return HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().CheckLIkeStageTip();
  }

  public bool GuildTechTips()
  {
    return HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().CheckGuildTechTip();
  }

  public bool CheckRedEnvelopeTip()
  {
    return this.GuildCommonCheck(HKModuleDefine.moduleType.GuildRedPacket) && HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().CheckRedEnvelopeTip();
  }

  public bool GuildHallTips()
  {
    if (!this.GuildCommonCheck(HKModuleDefine.moduleType.GuildBuild))
      return false;
    if (!HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsGuildHallUpGrade(false))
      return false;
    table_guild_up guildUp = DataBaseManager<HKGuildUpManager, table_guild_up>.GetInstance().GetGuildUp(HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().grade);
    // A next_level_exp of 0 or less skips this test. Otherwise, for example, currExp 1500 against
    // next_level_exp 1200 shows the tip.
    if (guildUp.next_level_exp > 0 && HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().currExp >= guildUp.next_level_exp)
      return true;
    // There is no tip while the welfare grade is above the guild grade. Otherwise the welfare
    // level's next_level_exp goes to VerifyGuildFuliUp, and its out message is discarded.
    if (HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildWelfareGrade > HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().grade)
      return false;
    return HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().VerifyGuildFuliUp(DataBaseManager<HKGuildFuliUpManager, table_guild_fuli_up>.GetInstance().GetGuildFuliUpById(HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildWelfareGrade).next_level_exp, out string _);
  }

  public bool GuildAltarTips()
  {
    if (!this.GuildCommonCheck(HKModuleDefine.moduleType.GuildAltar))
      return false;
    // Any remaining altar count shows the tip straight away, before the gift table is read.
    if (HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().GetGuildAltarLastNum(0) > 0)
      return true;
    List<table_guild_exp_gift> guildExpGiftAll = DataBaseManager<HKGuildExpGiftManager, table_guild_exp_gift>.GetInstance().GetGuildExpGiftAll();
    if (guildExpGiftAll == null || guildExpGiftAll.Count == 0)
      return false;
    int altarGiftPorgress = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().altarGiftPorgress;
    // The tip shows if any gift row is both unclaimed and reached. For example, with progress 300
    // and rows needing 100 (claimed) and 250 (unclaimed), the second row returns true.
    for (int index = 0; index < guildExpGiftAll.Count; ++index)
    {
      if (!HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildAltarGetGift.Contains(guildExpGiftAll[index].id) && altarGiftPorgress >= guildExpGiftAll[index].need_value)
        return true;
    }
    return false;
  }

  public bool GuildBossTips()
  {
    return this.GuildCommonCheck(HKModuleDefine.moduleType.GuildBoss) && HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().GuildBossCanEnter;
  }

  public bool GuildShop()
  {
    // The shop dot is delegated to the mall red-dot check for the guild mall type.
    return this.GuildCommonCheck(HKModuleDefine.moduleType.GuildShop) && HKSingletonMonoBehaviour<HKMallRedManager>.GetInstance().CheckMallByMallType(HKMallDefine.MallType.Guild);
  }

  public bool GuildDonation()
  {
    // This is true when the city main manager's read-tips set holds GuildMercenHun; this method is
    // not called from the module switch.
    return this.GuildCommonCheck(HKModuleDefine.moduleType.GuildDonation) && HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().readTipsTypeDic.Contains(CommonTools.ReadTipsType.GuildMercenHun);
  }

  private bool GuildCommonCheck(HKModuleDefine.moduleType _moduleType)
  {
    // The gates run in order: guild system open, then the specific module open unless it is None,
    // then membership in a guild.
    if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen((Enum) HKModuleDefine.moduleType.Group))
      return false;
    if (_moduleType != HKModuleDefine.moduleType.None && !HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen((Enum) _moduleType))
      return false;
    return HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsHaveGuild();
  }
}
