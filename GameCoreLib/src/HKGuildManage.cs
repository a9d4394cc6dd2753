/*
 * Static hooks that push guild state changes into the guild windows that are currently open. Each
 * hook fetches a window through HKUIManager.GetWindow with false as the second argument and calls
 * that window's refresh method only when the result is non-null, so windows that are not returned
 * are skipped. OnChangeGuildExp has the widest reach: it updates the city function-list tip and
 * the guild bubble, then refreshes the altar, details, hall and main windows. Other hooks close
 * the guild window types, show donation toasts built from the guild-level table, or close the boss
 * windows when boss progress resets.
 */
using System;
using UnityEngine;

public class HKGuildManage
{
    /// <summary>
    /// Sets the guild hall entry's function-list tip from HKGuildRedManager.GuildHallTips before
    /// any window is touched. It then calls GuildShowTips, which does nothing while the guild main
    /// window is open.
    /// </summary>
    public static void OnChangeGuildExp()
    {
        HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().ChangeFunctionListTips(
            HKUIDefine.WindowType.GuildHallWindow, HKSingletonMonoBehaviour<HKGuildRedManager>.GetInstance().GuildHallTips());
        //显示气泡
        GuildShowTips();

        HKGuildAltarWindow _guildAltarWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKGuildAltarWindow>(HKUIDefine.WindowType.GuildAltarWindow, false);
        if(null!=_guildAltarWin)
        {
            _guildAltarWin.SetData();
        }

        HKUIGuildDetailsWindow _guildDetailsWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIGuildDetailsWindow>(HKUIDefine.WindowType.GuildDetailsWindow, false);
        if(null!=_guildDetailsWin)
        {
            _guildDetailsWin.ShowMessForOnEnable();
        }
        HKGuildHallWindow _guildHallWin =  HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKGuildHallWindow>(HKUIDefine.WindowType.GuildHallWindow, false);
        if(null!=_guildHallWin)
        {
            _guildHallWin.SetData();
        }
        HKUIGuildMainWindow _guildMainWindow=  HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIGuildMainWindow>(HKUIDefine.WindowType.GuildMainWindow, false);
        if(null!=_guildMainWindow)
        {
            _guildMainWindow.SetGuild();
        }
    }

    /// <summary>
    /// Returns true only in the HKScene_MainCity scene with the altar window open. The scene check
    /// runs first, so outside the main city the window state is never queried.
    /// </summary>
    public static bool IsGuildAltarWindow()
    {
        //不在主城场景
        if (HKToolsUtil.GetCurrentSceneNameByRuntime() != "HKScene_MainCity")
            return false;

        if(HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.GuildAltarWindow))
            return true;

        return false;
    }

    /// <summary>
    /// Closes each window type in HKGuildRedManager.GuildWindowTypes, passing true to CloseWindow.
    /// The list and its count are fetched again on every iteration.
    /// </summary>
    public static void CloseGuildAllWinForRemove()
    {
        for(int i=0;i< HKSingletonMonoBehaviour<HKGuildRedManager>.GetInstance().GuildWindowTypes.Count;i++)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKSingletonMonoBehaviour<HKGuildRedManager>.GetInstance().GuildWindowTypes[i], true);
        }  
    }

    /// <summary>
    /// Refreshes the details window's icon and re-runs SetGuild on the main window. Either step is
    /// skipped when GetWindow returns null.
    /// </summary>
    public static void ChangeGuildIcon()
    {
        HKUIGuildDetailsWindow _winDetails = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIGuildDetailsWindow>(HKUIDefine.WindowType.GuildDetailsWindow, false);
        if(null!= _winDetails)
        {
            _winDetails.ChangeGuildIcon();
        }
        HKUIGuildMainWindow _winGuildMain = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIGuildMainWindow>(HKUIDefine.WindowType.GuildMainWindow, false);
        if(null!= _winGuildMain)
        {
            _winGuildMain.SetGuild();
        }
    }

    public static void ChangeGuildNotice()
    {
        HKUIGuildMainWindow _winGuildMain = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIGuildMainWindow>(HKUIDefine.WindowType.GuildMainWindow, false);
        if (null != _winGuildMain)
        {
            _winGuildMain.SetGuildNotice();
        }
    }



    /// <summary>
    /// 改变主界面红点
    /// </summary>
    public static void ChangeMainWinItemRed(HKModuleDefine.moduleType _moduleType)
    {
        HKUIGuildMainWindow _guildMainWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIGuildMainWindow>(HKUIDefine.WindowType.GuildMainWindow, false);
        if(null!= _guildMainWin)
        {
            _guildMainWin.ChangeItemRed(_moduleType);
        }
    }

    /// <summary>
    /// 显示公会气泡
    /// </summary>
    public static void GuildShowTips()
    {
        //公会主界面打开隐藏气泡
        if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.GuildMainWindow))
            return;
        HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().GuildShowTips();
    }

    /// <summary>
    /// Shows donation feedback: first a fixed "Prayed" toast, then the praying progress and guild
    /// exp gained. Both amounts come from the table_guild_up row for the guild's grade. _type 1
    /// reads the gold columns, and 2 and 3 read the two diamond tiers. Any other value leaves both
    /// amounts at 0, so the toasts read "+0".
    /// </summary>
    public static void GuildDonationBack(int _type)
    {
        HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Prayed", 0);
        // The row is chosen by the current HKGuildNetData.grade, so the amounts follow whatever
        // grade is cached when this runs.
        table_guild_up _guildUpTab = DataBaseManager<HKGuildUpManager, table_guild_up>.GetInstance().GetGuildUp(HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().grade);
        int _jishaExp = 0;
        int _exp = 0;
        int _gongxian = 0;
        if(_type==1)
        {
            _exp = _guildUpTab.donate_gold_guild_add_exp;
            _gongxian = _guildUpTab.donate_gold_role_add_gongxian;
            _jishaExp = _guildUpTab.donate_gold_guild_add_jitian;
        }
        else if(_type==2)
        {
            _exp = _guildUpTab.donate_diamond1_guild_add_exp;
            _gongxian = _guildUpTab.donate_diamond1_role_add_gongxian;
            _jishaExp = _guildUpTab.donate_diamond1_guild_add_jitian;
        }
        else if(_type==3)
        {
            _exp = _guildUpTab.donate_diamond2_guild_add_exp;
            _gongxian = _guildUpTab.donate_diamond2_role_add_gongxian;
            _jishaExp = _guildUpTab.donate_diamond2_guild_add_jitian;
        }
        // The toast shows the jitian column under the "Praying Progress" label.
        HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(
            string.Format("{0}+{1}", "Praying Progress", _jishaExp), 0);
        HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(
            string.Format("{0}+{1}", "Guild EXP", _exp), 0);
    }


    /// <summary>
    /// Closes the boss window and the boss reward management window together, so neither stays open
    /// after the reset.
    /// </summary>
    public static void OnGuildBossProgressReset()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GuildBossWindow,true);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GuildBossRewardManageWindow,true);
    }
}
