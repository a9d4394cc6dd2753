using System.Collections.Generic;

/// <summary>
/// The main city's red dots: which modules show a dot on their city button, and which dots the
/// player has already read. A check recomputes one module's dot from that module's red-dot rules
/// and tells the menu (MenuWinBtnChangeRed names the module to show again).
/// </summary>
public class HKCityMainManager : HKSingletonMonoBehaviour<HKCityMainManager>
{
    /// <summary>
    /// Set while a recommended window is about to open (HKActivityDataManager).
    /// </summary>
    public static bool safeLocl = false;

    /// <summary>
    /// The modules whose city button shows a dot.
    /// </summary>
    public List<HKModuleDefine.moduleType> showTipModules = new List<HKModuleDefine.moduleType>();

    /// <summary>
    /// The dots the player has read.
    /// </summary>
    public List<CommonTools.ReadTipsType> readTipsTypeDic = new List<CommonTools.ReadTipsType>();

    public void CheckMallAllRedTip()
    {
        SetModuleTip(HKModuleDefine.moduleType.Mall, HKSingletonMonoBehaviour<HKMallRedManager>.GetInstance().CheckMallAllRedTip());
    }

    public void CheckMallChangeItemRedTip()
    {
        SetModuleTip(HKModuleDefine.moduleType.MallChangeItem, HKSingletonMonoBehaviour<HKMallRedManager>.GetInstance().CheckMallChangeItemRedTip());
    }

    /// <summary>
    /// The guild button (the guild group module) shows a dot when any guild module has one.
    /// </summary>
    public void GuildShowTips()
    {
        SetModuleTip(HKModuleDefine.moduleType.Group, HKSingletonMonoBehaviour<HKGuildRedManager>.GetInstance().CheckGuild());
    }

    public void CheckRuinsTips()
    {
        SetModuleTip(HKModuleDefine.moduleType.Ruins, HKSingletonMonoBehaviour<HKRuinsRedManager>.GetInstance().CheckRuinsRed());
    }

    public void CheckRiftTip()
    {
        SetModuleTip(HKModuleDefine.moduleType.Rift, HKRiftRedManager.CheckRiftTip());
    }

    public void CheckKuafuzhanTip()
    {
        SetModuleTip(HKModuleDefine.moduleType.Kuafuzhan, HKKuafuzhanRedManager.CheckKuafuzhanRedTip());
    }

    public void CheckDailyGiftTip()
    {
        SetModuleTip(HKModuleDefine.moduleType.DailyGiftWindow, HKDailyGiftRedManager.ShowDailyGiftRedTip());
    }

    public void CheckDailyRechargeTip()
    {
        SetModuleTip(HKModuleDefine.moduleType.DailyRecharge, HKDailyRechargeRedManager.ShowDailyRechargeRedTip());
    }

    private void SetModuleTip(HKModuleDefine.moduleType _moduleType, bool _show)
    {
        bool shown = showTipModules.Contains(_moduleType);
        if (_show == shown)
        {
            return;
        }
        if (_show)
        {
            showTipModules.Add(_moduleType);
        }
        else
        {
            showTipModules.Remove(_moduleType);
        }
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.MenuWinBtnChangeRed, (int)_moduleType);
    }
}
