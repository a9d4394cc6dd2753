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

    public void CheckWonderfulActivityTips()
    {
        SetModuleTip(HKModuleDefine.moduleType.WonderfulActivity, HKSingletonMonoBehaviour<HKWonderfulActivityDataManager>.GetInstance().CheckAllTips());
    }

    public void CheckHeFuHuoDongTips()
    {
        SetModuleTip(HKModuleDefine.moduleType.HeFuHuoDong, HKSingletonMonoBehaviour<HKHeFuHuoDongDataManager>.GetInstance().CheckAllTips());
    }

    public void CheckLadderTips()
    {
        SetModuleTip(HKModuleDefine.moduleType.Ladder, HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance().CheckTip());
    }

    public void CheckRiftNobleTip()
    {
        SetModuleTip(HKModuleDefine.moduleType.RiftNoble, HKRiftRedManager.CheckRiftNobleTip());
    }

    public void CheckItemMergeTip()
    {
        SetModuleTip(HKModuleDefine.moduleType.ItemMerge, HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().CheckMergeItemTip());
    }

    public void CheckVipRedPoint()
    {
        SetModuleTip(HKModuleDefine.moduleType.VIP, HKSingletonMonoBehaviour<HKUIVIPManager>.GetInstance().VipMainUIShowRedPoint());
    }

    public void RareMountShowTips()
    {
        SetModuleTip(HKModuleDefine.moduleType.Mount, HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().IsSpeicalShowRed());
    }

    /// <summary>
    /// The forge button shows a dot when any of its pages (strengthen, refine, shenlian, inlay,
    /// shengxing, jinglian) has one.
    /// </summary>
    public void CheckForgeTips()
    {
        HKEquipPositionDataManager forge = HKSingletonMonoBehaviour<HKEquipPositionDataManager>.GetInstance();
        SetModuleTip(HKModuleDefine.moduleType.EquipForge, forge.CheckStrengthenTip() || forge.CheckRefineTip() || forge.CheckShenlianTip()
            || forge.CheckInlayTip() || forge.CheckShengXingTip() || forge.CheckJingLianTip());
    }

    /// <summary>
    /// The mercenary button shows a dot when any mercenary page has one.
    /// </summary>
    public void MercenShowTips()
    {
        HKMercenRedManager red = HKSingletonMonoBehaviour<HKMercenRedManager>.GetInstance();
        SetModuleTip(HKModuleDefine.moduleType.Mercen, red.MercenDetailTips() || red.MercenUpLevelTips() || red.MercenSkillTips()
            || red.MercenUpStarTips() || red.MercenResonanceTips() || red.MercenDebrisTips() || red.MercenHaloTips());
    }

    /// <summary>
    /// The weal gifts that have a rule: the fight-power gift (power or level reward) and the eat-meat gift.
    /// </summary>
    public void CheckWealRedDot()
    {
        HKWealPowerUpLevelDataManager power = HKSingletonMonoBehaviour<HKWealPowerUpLevelDataManager>.GetInstance();
        SetModuleTip(HKModuleDefine.moduleType.Weal_FightPowerGift, power.CanPowerShowRedDot() || power.CanUplevelShowRedDot());
        SetModuleTip(HKModuleDefine.moduleType.Weal_EatMeatGift, HKSingletonMonoBehaviour<HKWealEatMeatDataManager>.GetInstance().CanShowRedDot());
    }

    /// <summary>
    /// The dot on a window's entry in a function list (the guild hall's list of windows).
    /// </summary>
    public Dictionary<HKUIDefine.WindowType, bool> functionListTips = new Dictionary<HKUIDefine.WindowType, bool>();

    public void ChangeFunctionListTips(HKUIDefine.WindowType _windowType, bool _show)
    {
        functionListTips[_windowType] = _show;
    }

    /// <summary>
    /// The trial ground (ShiLian): its fight and sweep buttons' dots, and the city dot when either shows.
    /// Fight: entries are left; sweep: a sweep is possible. Both keep the state last given
    /// (no rule of their own in the code yet).
    /// </summary>
    public void ShilianShowTips()
    {
        SetModuleTip(HKModuleDefine.moduleType.ShiLian, ShilianFightShowTips() || ShilianSaodangShowTips());
    }

    public bool ShilianFightShowTips()
    {
        return shilianFightTip;
    }

    public bool ShilianSaodangShowTips()
    {
        return shilianSaodangTip;
    }

    public bool shilianFightTip;
    public bool shilianSaodangTip;

    /// <summary>
    /// The activity list has no red-dot rule of its own in the code yet, so the Dungeon dot keeps the state
    /// it was last given; this re-tells the menu about it.
    /// </summary>
    public void CheckActivityShowTip()
    {
        RefreshModuleTip(HKModuleDefine.moduleType.Dungeon);
    }

    /// <summary>
    /// The deity weapon has no red-dot rule of its own in the code yet, so the DeityWeapon dot keeps the state
    /// it was last given; this re-tells the menu about it.
    /// </summary>
    public void CheckDeityWeaponTips()
    {
        RefreshModuleTip(HKModuleDefine.moduleType.DeityWeapon);
    }

    /// <summary>
    /// Destiny has no red-dot rule of its own in the code yet, so the Destiny dot keeps the state
    /// it was last given; this re-tells the menu about it.
    /// </summary>
    public void DestinyShowTips()
    {
        RefreshModuleTip(HKModuleDefine.moduleType.Destiny);
    }

    /// <summary>
    /// The wing has no red-dot rule of its own in the code yet, so the ChiBang dot keeps the state
    /// it was last given; this re-tells the menu about it.
    /// </summary>
    public void WingShowTips()
    {
        RefreshModuleTip(HKModuleDefine.moduleType.ChiBang);
    }

    /// <summary>
    /// Mercenary recruiting has no red-dot rule of its own in the code yet, so the NormalZhaoMu dot keeps the state
    /// it was last given; this re-tells the menu about it.
    /// </summary>
    public void MercenRecruitShowTips()
    {
        RefreshModuleTip(HKModuleDefine.moduleType.NormalZhaoMu);
    }

    /// <summary>
    /// The grand event has no red-dot rule of its own in the code yet, so the SeasonArrangement dot keeps the state
    /// it was last given; this re-tells the menu about it.
    /// </summary>
    public void CheckGrandEventRedPoint()
    {
        RefreshModuleTip(HKModuleDefine.moduleType.SeasonArrangement);
    }

    /// <summary>
    /// The growth fund has no red-dot rule of its own in the code yet, so the GrowFund dot keeps the state
    /// it was last given; this re-tells the menu about it.
    /// </summary>
    public void CheckGrowFundRedDot()
    {
        RefreshModuleTip(HKModuleDefine.moduleType.GrowFund);
    }

    /// <summary>
    /// The seven-day target has no red-dot rule of its own in the code yet, so the Weal_SevenDaysGift dot keeps the state
    /// it was last given; this re-tells the menu about it.
    /// </summary>
    public void CheckSevenTargetRedDot()
    {
        RefreshModuleTip(HKModuleDefine.moduleType.Weal_SevenDaysGift);
    }

    /// <summary>
    /// The super privilege has no red-dot rule of its own in the code yet, so the SuperTequan dot keeps the state
    /// it was last given; this re-tells the menu about it.
    /// </summary>
    public void CheckTequanRedTip()
    {
        RefreshModuleTip(HKModuleDefine.moduleType.SuperTequan);
    }

    /// <summary>
    /// The turning (soul weaken) has no red-dot rule of its own in the code yet, so the Tisheng dot keeps the state
    /// it was last given; this re-tells the menu about it.
    /// </summary>
    public void CheckTurnedTips()
    {
        RefreshModuleTip(HKModuleDefine.moduleType.Tisheng);
    }

    private void RefreshModuleTip(HKModuleDefine.moduleType _moduleType)
    {
        bool shown = showTipModules.Contains(_moduleType);
        showTipModules.Remove(_moduleType);
        SetModuleTip(_moduleType, shown);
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
