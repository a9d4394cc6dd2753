/*
 * Routes requests to open a game module to that module's screen or action. Requests arrive as
 * get-way items, as numeric module ids, or through two broadcast events. Init fills a map from
 * module type to a Go2 handler once. JumpToModulesById checks that the module is unlocked, then
 * calls the mapped handler, or falls back to the multi-type shop table and then to live activity
 * data. Most handlers open a window through the UI manager, may pick a tab, and set IsHoldOn from
 * CanHolderOn, which must run before the window opens and consumes a one-shot IsJumpBack=false. A
 * few handlers instead broadcast an instance event, move the hero, or refresh another manager.
 */
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;

/// <summary>
/// 各种模块打开窗口管理器
/// </summary>
public class HKModulesOpenWindowManager : HKSingletonMonoBehaviour<HKModulesOpenWindowManager>
{
    /// <summary>
    /// Maps a module type to the action that opens its screen. Init fills it, and iSCompleteModule
    /// treats a module as directly jumpable only if it is a key here.
    /// </summary>
    public Dictionary<HKModuleDefine.moduleType, System.Action> ModelsWaysFuncDic = new Dictionary<HKModuleDefine.moduleType, System.Action>();

    /// <summary>
    /// When false, the next CanHolderOn call returns false and resets this to true, so it affects
    /// only one jump.
    /// </summary>
    public bool IsJumpBack = true;//是否是跳转返回

    /// <summary>
    /// A module picked in the function menu or on the head bar (event 1019) or on a card of the
    /// exploration hub (event 1133) opens as a jump to it does.
    /// </summary>
    void Awake()
    {
        // Both listeners convert the payload to the module enum and then to its int id, so these
        // events go straight to JumpToModulesById. Unlike JumpToModules, that route has no
        // main-city check and no null-item check.
        HKEventSystem.getInstance().addEventListener(1019, _module => JumpToModulesById((int)(HKModuleDefine.moduleType)_module));
        // Init runs inside JumpToModulesById, so a jump raised by either event works even if
        // nothing has called Init before.
        HKEventSystem.getInstance().addEventListener(1133, _module => JumpToModulesById((int)(HKModuleDefine.moduleType)_module));
    }

    #region Public Method

    /// <summary> 初始化 </summary>
    public void Init()
    {
        // Init can be called many times, from JumpToModules and from JumpToModulesById. The count
        // guard fills the map only once; without it a second Add would throw ArgumentException on
        // the duplicate key.
        if (ModelsWaysFuncDic.Count == 0)
        {
            // worldMap does not open a window here. Go2Tanxian resolves the newest unlocked
            // instance and travels there by event. The TanXian key further down opens the
            // exploration hub window instead.
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.worldMap, Go2Tanxian);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.ShiLian, Go2ShiLian);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.MiShi, Go2Mishi);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.Pvp1V1, Go2YongzheDuijue);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.DarkTower, Go2DarkTower);
            // Strengthen and inlay share ForgeWindow and differ only in the tab index their
            // handlers select afterwards, 0 and 1. EquipForge below opens the same window with no
            // tab chosen.
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.Forge_Strengthen, Go2Growup);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.Forge_Inlay, Go2GemXiangqian);
            // MercenUpStar and MercenUpLevel both open MercenWindow without selecting a tab, so
            // they land on the same view. Only the skill and fragment routes pick a tab.
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.MercenUpStar, Go2MercenStarUp);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.MercenUpLevel, Go2MercenUpgrade);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.MercenSkillUpgrade, Go2MercenSkill);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.MercenDebris, Go2MercenScrap);
            // Signin opens the welfare window. Its handler switches to the sign-in tab only after
            // a second, separate unlock test on Signin itself.
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.Signin, Go2Sign);
            // The three task modules open one TaskListWindow and differ only by the menu index
            // their handlers pass to OpenMenuItem.
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.Task_Main, Go2MainTaskWin);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.Task_Branch, Go2BranchTaskWin);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.Task_XuanShang, Go2XuanshangTaskWin);
            // Merge_EquipSuit opens the item-merge window on its suit tab. Merge_Gem, Merge_Rune
            // and Merge_ShengXing open the same window on other tabs, and ItemMerge opens it with
            // no tab chosen.
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.Merge_EquipSuit, Go2HechengHecheng);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.TomorrowReceive, Go2TomorrowReceive);
            // BathHolyLight opens no window. Its handler may close windows and walk the hero
            // toward the holy-light effect in the main city.
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.BathHolyLight, Go2BathHolyLight);
            // Destiny and DestinyForDiamond both reach Go2EquipDestiny, which sets the equipment
            // altar. JiTan further down uses the same handler.
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.Destiny, Go2EquipDestiny);
            // Several module types share one handler, for example both Destiny variants, both
            // recruit types and both wing altars. Only the key has to be unique.
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.DestinyForDiamond, Go2EquipDestiny);
            // Both recruit types open the Destiny window set to the mercenary altar; which recruit
            // type was asked for is not passed on.
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.NormalZhaoMu, Go2MercenRecuit);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.GodZhaoMu, Go2MercenRecuit);
            // Both wing altars open the Destiny window set to the wing altar; the gold or diamond
            // distinction is not passed on.
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.WingForGold, Go2WingJitan);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.WingForDiamond, Go2WingJitan);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.Weal_SevenDaysGift, Go2WealSevenDay);
            // Mall opens MallWindow directly. Modules found only in the multi-type shop table
            // reach CommonTools.OpenMall through the fallback in JumpToModulesById instead.
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.Mall, Go2Shop);
            // Ladder opens its window without CanHolderOn, so a pending IsJumpBack=false survives
            // this jump and applies to the next route that calls CanHolderOn.
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.Ladder, Go2TiantiPlay);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.SuitUpgrade, Go2TaozhuangUpLevel);
            // DeityWeapon, Vault, Stone_Strengthen and Bag_Fashion each open one window and pass
            // on the hold decision, with no tab to choose.
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.DeityWeapon, Go2Shenqi);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.Vault, Go2Dianjin);
            // Recharge opens its window without any hold decision, so IsJumpBack is neither read
            // nor reset by this module.
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.Recharge, Go2Chongzhi);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.Stone_Strengthen, Go2WangquanZhiGuan);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.Bag_Fashion, Go2Fashion);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.Merge_Gem, Go2GemMerge);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.Merge_Rune, Go2RuneMerge);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.Instance_Elite, Go2JingyingInstance);
            // SeasonArrangement marks its window held regardless of IsJumpBack.
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.SeasonArrangement, Go2Saiji);
            // This registers the private, parameterless Go2TequanGet. The bool overload is reached
            // only by outside callers that pick the hold value themselves.
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.SuperTequan, Go2TequanGet);
            // Skill, ShuangSheng and ChiBang map to public handlers. When called directly, these
            // handlers skip the main-city and unlock checks of the jump methods but still go
            // through CanHolderOn.
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.Skill, Go2Skill);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.ShuangSheng, Go2Bianshen);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.ChiBang, Go2Chibang);
            // Mercen reaches the only mercenary handler that passes false as OpenWindow's second
            // argument.
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.Mercen, Go2MercenMain);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.Mount, Go2Mount);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.EquipForge, Go2EquipForge);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.MakeSuit, Go2Taozhuang);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.ItemMerge, Go2Hecheng);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.Holy, Go2Holy);
            // The city head icon and Achieve both open RoleInfoWindow; only the Achieve handler
            // then selects a tab by module type.
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.cityHeadIco, Go2RoleInfo);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.Bag, Go2Bag);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.EquipDress, Go2Equip);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.Xuetong, Go2Xuetong);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.Faguan, Go2Faguan);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.Ronglu, Go2RongLu);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.Achieve, Go2Achieve);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.Ruins, Go2Ruins);
            // GuildAltar, GuildWorship, GuildBoss and GuildTemple check guild membership first.
            // When the player has no guild, they warn instead of opening a window.
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.GuildAltar, Go2GuildAltar);
            // FirstRecharge is gated twice: by IsOpen in JumpToModulesById, and again by the
            // first-recharge data manager inside the handler.
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.FirstRecharge, Go2FirstRecharge);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.SuperTequanGift, Go2SuperTequanGift);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.SuperTequanTab, Go2SuperTequanTab);
            // The three WA_ keys open WonderfulActivityWindow on the tab matching their own module
            // type. The WonderfulActivity key below opens that window with no tab chosen.
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.WA_DuoBaoKuangHuan, Go2Duobaokuanghuan);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.WA_LeiChongHaoLi, Go2LeichongHaoli);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.WA_ZhongJiLianChong, Go2ZhongjiLianchong);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.RiftInfernal, Go2DiyuLiexi);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.Rank_Seven, Go2RankSeven);
            // VIP reaches Go2VipWindow, which shows no particular level. A level is passed only
            // through a get-way item with a non-zero subValue.
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.VIP, Go2VipWindow);
            // GuildWorship and GuildLikeStage share Go2GuildWorship and open LikeStageWindow after
            // the guild membership check.
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.GuildWorship, Go2GuildWorship);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.Merge_ShengXing, Go2MergeShengxing);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.JingPo, Go2Jongpo);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.LiveNess, Go2LiveNess);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.GuildBoss, Go2GuildBoss);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.GuildTemple, Go2GuildHonor);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.KingOfWar, Go2KingOfWar);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.Kuafuzhan, Go2Kuafu);
            // DuoBao opens no window here; its handler only asks HKDuoBaoManager to refresh.
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.DuoBao, Go2DuoBao);
            // From here to Mail, each module goes through a one-line handler that calls Go2Window
            // with its window type, so they all share one hold-and-open pattern.
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.GrowFund, Go2GrowFund);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.SevenDayTarget, Go2SevenDayTarget);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.DailyGiftWindow, Go2DailyGift);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.RankingList, Go2RankingList);
            // TanXian opens the exploration hub window, unlike worldMap above, which travels to an
            // instance.
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.TanXian, Go2TanXianHub);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.Dungeon, Go2Dungeon);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.JingJiChang, Go2JingJiChang);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.BattleOfAbyss, Go2BattleOfAbyss);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.WorldBoss, Go2WorldBoss);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.RiftNoble, Go2RiftNoble);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.GrandEvent, Go2GrandEvent);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.Mail, Go2Mail);
            // The function menu's other buttons: each opens the window its module names.
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.Group, Go2Guild);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.FriendsLists, Go2FriendsLists);
            // JiTan opens the Destiny window on the equipment altar, exactly as Destiny and
            // DestinyForDiamond do.
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.JiTan, Go2EquipDestiny);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.PreviewFunction, Go2PreviewFunction);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.Tisheng, Go2Tisheng);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.Weal_OnLineGift, Go2WealOnLineGift);
            // OnLineGift and ResourceRecoveryMainCity open the welfare window and select their tab
            // without an unlock test on the tab, unlike Signin.
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.ResourceRecoveryMainCity, Go2ResourceRecover);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.WonderfulActivity, Go2WonderfulActivity);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.DailyRecharge, Go2DailyRecharge);
            // MonthCard opens the super-privilege window on its month-card tab, the same window
            // SuperTequan, SuperTequanGift and SuperTequanTab use.
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.MonthCard, Go2MonthCard);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.XianshiLibao, Go2XianshiLibao);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.HeFuHuoDong, Go2HeFuHuoDong);
            // MallChangeItem opens MallManageWindow, not the MallWindow that the Mall key opens.
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.MallChangeItem, Go2MallChangeItem);
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.GuildLikeStage, Go2GuildWorship);
            // FriendInvite is the last key. A later Init call sees a non-zero count and adds
            // nothing, so keys added here only take effect on the first fill.
            ModelsWaysFuncDic.Add(HKModuleDefine.moduleType.FriendInvite, Go2FriendInvite);
        }
    }

    /// <summary> 跳转到模块 </summary>
    public void JumpToModules(GetWayItemData data)
    {
        // A null item is ignored silently, with no warning.
        if (data == null) return;

        // Jumps are refused unless the player is in the main city; this check runs before Init or
        // any module lookup, so a jump from elsewhere has no other effect than the warning.
        if (!CommonTools.IsInMainCity())
        {
            // The refusal is only a warning message. CanHolderOn is not reached, so a pending
            // IsJumpBack=false is left for a later jump.
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Operation not allowed", HKBroadcastType.BROADCAST_WARNING);
            return;
        }

        // Called here as well, because the instance branch does not go through JumpToModulesById.
        Init();
        // Only two fromType values are handled; for any other value the method returns after Init
        // without a message.
        if (data.fromType == HKUIGetWayItem.FromTypeDefine.InstanceType)
        {
            // An instance jump skips the unlock check; data.value is used as the instance id, not
            // as a module type.
            HKModulesOpenWindowManager.Instance.Go2Instance(data.value);
        }
        else if (data.fromType == HKUIGetWayItem.FromTypeDefine.ModuleType)
        {
            // A non-zero subValue is acted on only when value is 57; any other module with a
            // subValue does nothing at all.
            if (data.subValue != 0)
            {
                // Worked case: value 57 with subValue 3 opens the VIP window and shows level 3, if
                // the VIP module is open. Value 57 with subValue 0 instead goes to
                // JumpToModulesById(57).
                if (data.value == 57)
                {
                    // Only this branch gates on the VIP module. Go2Vip then receives subValue as
                    // the VIP level to show.
                    if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.VIP, true))
                        Go2Vip(data.subValue);
                }
            }
            else
            {
                // With subValue 0, value is read as a module id and gets the full route: unlock
                // check, mapped handler, shop table, then live activity data.
                JumpToModulesById(data.value);
            }
        }
    }

    /// <summary> 跳转到指定模块 </summary>
    public void JumpToModulesById(int _modelId)
    {
        // Init runs first, so the map is ready even when this method is reached straight from
        // event 1019 or 1133 with no earlier setup.
        Init();
        // Casting an unvalidated int to the enum is allowed by C#; an id with no enum member still
        // goes through IsOpen and the fallbacks.
        if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen((HKModuleDefine.moduleType)_modelId, true))
        {
            // Modules without a direct handler fall through to the multi-type shop table, then to
            // a live activity entry.
            if (iSCompleteModule((HKModuleDefine.moduleType)_modelId))
            {
                // iSCompleteModule returned true only because the key is present, so this indexer
                // lookup cannot throw KeyNotFoundException here.
                ModelsWaysFuncDic[(HKModuleDefine.moduleType)_modelId].Invoke();
            }
            else
            {
                // iSCompleteModule has already checked this shop table; the lookup is repeated
                // here to choose the route.
                if (DataBaseManager<HKShopMultiTypeManager, table_shop_multi_type>.GetInstance().GetTableByModelOpenId((HKModuleDefine.moduleType)_modelId) != null)
                {
                    // Modules listed in the multi-type shop table open the mall through
                    // CommonTools, keyed by the module type itself.
                    CommonTools.OpenMall((HKModuleDefine.moduleType)_modelId);
                }
                else
                {
                    // This uses the live activity data, whereas iSCompleteModule checked the
                    // static activity table. A module can be present in the table but absent here,
                    // which gives the "not in time" warning.
                    var table = HKSingletonMonoBehaviour<HKActivityNetDataManager>.GetInstance().ActivityByModelId(_modelId);
                    // A null result means the live activity list has no entry for this id at the
                    // moment, even if the module passed IsOpen above.
                    if (table == null)
                    {
                        HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.ActivityNoInTime, HKBroadcastType.BROADCAST_WARNING);
                    }
                    else
                    {
                        // The activity is opened as if its entry had been clicked, using the id of
                        // the live activity record rather than the module id.
                        HKSingletonMonoBehaviour<HKActivityNetDataManager>.GetInstance().ClickItem(table.id);
                    }
                }
            }
        }
    }

    #endregion

    #region Help Method

    //是否已实现
    private bool iSCompleteModule(HKModuleDefine.moduleType _moduleType)
    {
        // Returns true only when a handler is registered. Otherwise it always returns false; it
        // warns only when neither the shop table nor the activity table knows the module, so the
        // caller can still route shop and activity modules.
        if (ModelsWaysFuncDic.ContainsKey(_moduleType))
        {
            return true;
        }
        else
        {
            // An empty branch on purpose: a shop-table module is not an error, so no warning is
            // shown and the method still returns false.
            if (DataBaseManager<HKShopMultiTypeManager, table_shop_multi_type>.GetInstance().GetTableByModelOpenId(_moduleType) != null)
            {
            }
            else
            {
                // This lookup is reached only when the shop table has no row for the module. The
                // static activity table is then checked by the int id.
                var table = DataBaseManager<HKTableActivityDataManager, table_activity>.GetInstance().GetActivityByModelId((int)_moduleType);
                if (table == null)
                {
                    // This warning appears only when the handler map, the shop table and the
                    // activity table all miss. The caller still queries the live activity data
                    // and, if that also has no entry, shows its own warning as well.
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("There is no jump to this system yet", HKBroadcastType.BROADCAST_WARNING);
                }
            }
        }
        // Every path without a registered handler ends here with false, whether or not a warning
        // was shown.
        return false;
    }

    //能否返回
    private bool CanHolderOn(HKUIDefine.WindowType _windowType)
    {
        // Decides the IsHoldOn value handed to the opened window. Callers must call this before
        // OpenWindow, because after the window opens the IsOpen check would see it and return
        // false.
        if (IsJumpBack)
        {
            // Only primary-layer windows can be held for a return; a window on any other layer
            // always gets false.
            if (CatLib.App.Make<GameCoreLib.UI>().GetWinLayerByWinType(_windowType) != GameCoreLib.WindowLayerType.PrimaryWindow) return false;
            // If the target window is already open, the jump does not hold it, so returning does
            // not stack the same window over itself.
            return !HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(_windowType);
        }
        else
        {
            // IsJumpBack set to false suppresses holding for exactly one call; it is reset here,
            // so the next CanHolderOn call uses the normal rule again.
            IsJumpBack = true;
            // Worked case: IsJumpBack is set to false, then a jump to Bag runs. The bag window
            // opens with IsHoldOn false and the flag is back to true. The next jump that calls
            // CanHolderOn gets the normal layer and open-window rule again.
            return false;
        }
    }

    //打开一个排行榜
    public void OpenOneTypeRank(HKRankingListDefine.Type _rankType)
    {
        // isRequestFirst is turned off only while the window opens and selects a tab, then turned
        // back on. The order matters: opening with the flag still on would run the default first
        // request before the chosen rank type is selected.
        HKSingletonMonoBehaviour<HKRankingDataManager_New>.GetInstance().isRequestFirst = false;
        // OpenWindow returns the window's GameObject. When it is null, the tab selection is
        // skipped, but the flag is still restored below.
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.RankingListWindow);
        if (null != obj)
        {
            HKUIRankingListWindow_New _window = obj.GetComponent<HKUIRankingListWindow_New>();
            if (null != _window)
            {
                // The chosen rank type is selected while the automatic first request is off, so
                // the first data shown is for this type.
                _window.SelectOneRankByType(_rankType);
            }
        }
        // The flag is restored even when the window or its component was not found, so later
        // openings of the ranking window keep the default request.
        HKSingletonMonoBehaviour<HKRankingDataManager_New>.GetInstance().isRequestFirst = true;
    }

    #endregion

    #region Go2 Method

    //去野外
    public void Go2Instance(int _instanceId)
    {
        // Instance travel is done by a broadcast event rather than by opening a window, so no
        // hold-on state applies.
        HKEventSystem.getInstance().broadcastEvent(1028, _instanceId);
    }

    //去精英
    private void Go2JingyingInstance()
    {
        // Elite jumps open the world-map window without CanHolderOn, then switch tabs; IsJumpBack
        // is untouched by this route.
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.WorldMap);
        if (obj != null)
        {
            HKWorldMapWindow win = obj.GetComponent<HKWorldMapWindow>();
            if (null != win)
            {
                // This takes the second menu entry as the elite tab; it depends on the order of
                // m_menuList and throws if the list has fewer than two entries.
                win.SelectTab(win.m_menuList[1]);
            }
        }
    }

    //去探险
    private void Go2Tanxian()
    {
        // The argument 1 is passed unchanged to the chapter manager to find the newest unlocked
        // instance.
        int id = HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().NewestUnlockInstanceId(1);
        // The id is broadcast unchanged with event 1028, the same event Go2Instance uses for
        // instance jumps from get-way items.
        Go2Instance(id);
    }

    //去试炼之地
    private void Go2ShiLian()
    {
        // The trial ground, secret market, 1V1 arena and tower routes open their windows with no
        // hold decision and no component lookup, so all four leave IsJumpBack untouched.
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ShiLianZhiDiWindow);
    }

    //去秘市
    private void Go2Mishi()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.QueromitCityWindow);
    }

    //去竞技场1V1
    private void Go2YongzheDuijue()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.JingJiChang1V1MathWindow);
    }

    //去爬塔
    private void Go2DarkTower()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.DarkTowerWindow);
    }

    //去装备成长
    private void Go2Growup()
    {
        // Holding is computed before the window opens; computing it afterwards would always report
        // the window as open and never hold it.
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.ForgeWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ForgeWindow);
        if (null != obj)
        {
            HKForgeWindow win = obj.GetComponent<HKForgeWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
                // Tab 0 of the forge window is the strengthen view; Go2GemXiangqian uses 1 for
                // inlay on the same window.
                win.SelectTabByIndex(0);
            }
        }
    }

    //去宝石镶嵌
    private void Go2GemXiangqian()
    {
        // Same order as Go2Growup: the hold decision is read while the forge window may still be
        // closed, before OpenWindow can change that answer.
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.ForgeWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ForgeWindow);
        if (null != obj)
        {
            HKForgeWindow win = obj.GetComponent<HKForgeWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
                win.SelectTabByIndex(1);
            }
        }
    }

    //勇士升星
    private void Go2MercenStarUp()
    {
        // No tab is selected, so the mercenary window keeps whichever tab it opens on.
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.MercenWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MercenWindow);
        if (null != obj)
        {
            HKUIMercenWindowManager win = obj.GetComponent<HKUIMercenWindowManager>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
            }
        }
    }

    //勇士升级
    private void Go2MercenUpgrade()
    {
        // This is identical to Go2MercenStarUp, so the up-star and up-level modules end up on the
        // same mercenary view.
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.MercenWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MercenWindow);
        if (null != obj)
        {
            HKUIMercenWindowManager win = obj.GetComponent<HKUIMercenWindowManager>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
            }
        }
    }

    //勇士技能
    private void Go2MercenSkill()
    {
        // With no mercenaries the skill tab would have nothing to show, so the player gets a
        // warning and no window opens.
        if (HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_mercenNetData.Count == 0)
        {
            // The roster count comes from the mercenary net data. A count of 0 stops the jump
            // before CanHolderOn, so a pending IsJumpBack=false is not consumed.
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("You have no mercenary, please recruit", HKBroadcastType.BROADCAST_WARNING);
        }
        else
        {
            // The hold decision comes after the roster check, so it is made only when the window
            // will actually be opened.
            bool isHolder = CanHolderOn(HKUIDefine.WindowType.MercenWindow);
            GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MercenWindow);
            if (null != obj)
            {
                HKUIMercenWindowManager win = obj.GetComponent<HKUIMercenWindowManager>();
                if (null != win)
                {
                    win.IsHoldOn = isHolder;
                    win.SelectTabByIndex(2);
                }
            }
        }
    }

    //勇士碎片
    private void Go2MercenScrap()
    {
        // Same empty-roster guard as the skill tab; the window opens only if at least one
        // mercenary exists.
        if (HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_mercenNetData.Count == 0)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("You have no mercenary, please recruit", HKBroadcastType.BROADCAST_WARNING);
        }
        else
        {
            bool isHolder = CanHolderOn(HKUIDefine.WindowType.MercenWindow);
            GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MercenWindow);
            if (null != obj)
            {
                HKUIMercenWindowManager win = obj.GetComponent<HKUIMercenWindowManager>();
                if (null != win)
                {
                    win.IsHoldOn = isHolder;
                    // Tab indexes are positional within the mercenary window: 2 is skills, 5 is
                    // fragments, and the other entries keep the window's default tab.
                    win.SelectTabByIndex(5);
                }
            }
        }
    }

    //佣兵详情
    private void Go2MercenMain()
    {
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.MercenWindow);
        // This is the only mercenary route that passes false as the second OpenWindow argument.
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MercenWindow, false);
        if (null != obj)
        {
            HKUIMercenWindowManager win = obj.GetComponent<HKUIMercenWindowManager>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
            }
        }
    }

    //去福利签到
    private void Go2Sign()
    {
        // Signin shares WealWindow with the seven-day gift, online gift, resource recovery and
        // eat-meat routes; each differs only in the tab it selects and whether an unlock test
        // guards that tab.
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.WealWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.WealWindow);
        if (null != obj)
        {
            HKUIWealWindow win = obj.GetComponent<HKUIWealWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
                // The window opens even if sign-in is locked; in that case the tab is just not
                // switched and the default tab stays.
                if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Signin))
                {
                    // SiginGift is a tab field of the welfare window, passed straight to
                    // SelectTab.
                    win.SelectTab(win.SiginGift);
                }
            }
        }
    }

    //去系统任务
    private void Go2MainTaskWin()
    {
        // If TaskListWindow is already open, CanHolderOn gives false and OpenWindow still runs.
        // The menu index below is then applied to whatever OpenWindow returns.
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.TaskListWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.TaskListWindow);
        if (null != obj)
        {
            HKAllTaskListWindow win = obj.GetComponent<HKAllTaskListWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
                // Task menu index: 0 main, 1 branch, 2 bounty. These must stay in line with the
                // task window's menu order.
                win.OpenMenuItem(0);
            }
        }
    }

    //去支线任务
    private void Go2BranchTaskWin()
    {
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.TaskListWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.TaskListWindow);
        if (null != obj)
        {
            HKAllTaskListWindow win = obj.GetComponent<HKAllTaskListWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
                win.OpenMenuItem(1);
            }
        }
    }

    //去悬赏任务
    private void Go2XuanshangTaskWin()
    {
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.TaskListWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.TaskListWindow);
        if (null != obj)
        {
            HKAllTaskListWindow win = obj.GetComponent<HKAllTaskListWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
                win.OpenMenuItem(2);
            }
        }
    }

    //去合成
    private void Go2Hecheng()
    {
        // ItemMerge opens the merge window without selecting a tab, unlike the gem, rune, suit and
        // up-star routes, which each choose a tab field.
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.ItemMergeWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ItemMergeWindow);
        if (null != obj)
        {
            HKItemMergeWindow win = obj.GetComponent<HKItemMergeWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
            }
        }
    }

    //去升星合成
    private void Go2MergeShengxing()
    {
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.ItemMergeWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ItemMergeWindow);
        if (null != obj)
        {
            HKItemMergeWindow win = obj.GetComponent<HKItemMergeWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
                win.SelectTab(win.shengxingMergeTab);
            }
        }
    }

    //去合成合成
    private void Go2HechengHecheng()
    {
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.ItemMergeWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ItemMergeWindow);
        if (null != obj)
        {
            HKItemMergeWindow win = obj.GetComponent<HKItemMergeWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
                win.SelectTab(win.suitMergeTab);
            }
        }
    }

    //去合成打造
    private void Go2HechengShengjie()
    {
        // This route picks tab 1 of the suit-making window, while Go2Taozhuang opens the same
        // window and only sets IsHoldOn.
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.MakeSuitWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MakeSuitWindow);
        if (null != obj)
        {
            HKMakeSuitWindow win = obj.GetComponent<HKMakeSuitWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
                win.SelectTabByIndex(1);
            }
        }
    }

    //去套装打造
    private void Go2Taozhuang()
    {
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.MakeSuitWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MakeSuitWindow);
        if (null != obj)
        {
            HKMakeSuitWindow win = obj.GetComponent<HKMakeSuitWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
            }
        }
    }

    //去明日可领
    private void Go2TomorrowReceive()
    {
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.TomorrowReceiveWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.TomorrowReceiveWindow);
        if (null != obj)
        {
            HKUITomorrowReceiveWindow win = obj.GetComponent<HKUITomorrowReceiveWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
                // The window is told explicitly to show its receive view, rather than whatever
                // layer it would show by default.
                win.SetShowLayer(HKUITomorrowReceiveWindow.ViewType.ReceiveView);
            }
        }
    }

    //去日月圣光
    private void Go2BathHolyLight()
    {
        // When the holy-light activity is inactive, the route stops with a localized warning and
        // leaves every window as it is.
        if (!HKSingletonMonoBehaviour<HKBathHolyLightDataManager>.GetInstance().HasBathHolyLightActivityOpen)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.BathHolyNoTime, HKBroadcastType.BROADCAST_WARNING);
        }
        else
        {
            // HasFinished true means today's quest is done; only an unfinished quest closes
            // windows and may move the hero.
            if (!HKSingletonMonoBehaviour<HKBathHolyLightDataManager>.GetInstance().HasFinished)
            {
                // Primary and modal windows are closed first, so the player is in the main-city
                // scene when the move begins.
                CatLib.App.Make<GameCoreLib.UI>().CloseWindowByTypes(new GameCoreLib.WindowLayerType[] { GameCoreLib.WindowLayerType.PrimaryWindow, GameCoreLib.WindowLayerType.ModalWindow });
                // The move runs only in the main-city scene and only when both the effect and the
                // hero exist; otherwise the windows stay closed and the hero does not move.
                if (HKToolsUtil.GetCurrentSceneNameByRuntime() == "HKScene_MainCity" && null != HKScene_MainCity.BathHolyLightFX && null != HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero)
                {
                    // The distance is measured in world units between the effect's transform and
                    // the hero's HKTransform.
                    float _distance = Vector3.Distance(HKScene_MainCity.BathHolyLightFX.transform.position, HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.HKTransform.position);
                    // The hero is sent to the holy-light spot only when farther than 6 world
                    // units; at 6 or closer nothing more happens.
                    if (_distance > 6)
                    {
                        // Worked case: a hero 10 units away gives 10 > 6, so Go2BathHolyPos runs;
                        // at exactly 6 it does not.
                        HKSingletonMonoBehaviour<HKBathHolyLightDataManager>.GetInstance().Go2BathHolyPos();
                    }
                }
            }
            else
            {
                // The finished case warns with a literal English message and leaves open windows
                // as they are.
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("You have completed the quest today, unable to claim rewards again", HKBroadcastType.BROADCAST_WARNING);
            }
        }
    }

    //去装备许愿池
    private void Go2EquipDestiny()
    {
        // None of the three altar routes calls CanHolderOn, so IsJumpBack is neither read nor
        // reset by them.
        GameObject _obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.DestinyWindow);
        if (null != _obj)
        {
            HKDestinyWindow win = _obj.GetComponent<HKDestinyWindow>();
            // The same Destiny window serves three altars, and SetData selects which one. Unlike
            // the other routes there is no null check on the component.
            win.SetData(HKCustomDefine.祭坛类型.装备祭坛);
        }
    }

    //去佣兵招募
    private void Go2MercenRecuit()
    {
        GameObject _obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.DestinyWindow);
        if (null != _obj)
        {
            HKDestinyWindow win = _obj.GetComponent<HKDestinyWindow>();
            win.SetData(HKCustomDefine.祭坛类型.佣兵祭坛);
        }
    }

    //去幻翼祭坛
    private void Go2WingJitan()
    {
        GameObject _obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.DestinyWindow);
        if (null != _obj)
        {
            HKDestinyWindow win = _obj.GetComponent<HKDestinyWindow>();
            win.SetData(HKCustomDefine.祭坛类型.幻翼祭坛);
        }
    }

    //去购买
    private void Go2Shop()
    {
        // MallWindow gets the hold value, but no tab is chosen here. Shop-table modules reach
        // their own view only through CommonTools.OpenMall.
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.MallWindow);
        GameObject _obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MallWindow);
        if (null != _obj)
        {
            HKUIMallWindow win = _obj.GetComponent<HKUIMallWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
            }
        }
    }

    //去七日好礼
    private void Go2WealSevenDay()
    {
        // The hold decision is made for WealWindow before any seven-day check, so even the
        // default-tab case consumes a pending IsJumpBack=false.
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.WealWindow);
        GameObject _obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.WealWindow);
        if (null != _obj)
        {
            HKUIWealWindow win = _obj.GetComponent<HKUIWealWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
                // This opens the welfare window and switches to the seven-day tab only when that
                // feature reports manual open; otherwise the default tab is shown.
                if (HKSingletonMonoBehaviour<HKWealSevenDaysDataManager>.GetInstance().isManualModelOpen())
                {
                    win.SelectTab(win.menuItemSevenDaysGift);
                }
            }
        }
    }

    //去点赞日历
    public void Go2WealOnEat()
    {
        // isHolder is computed here but never given to the window, so this route does not set
        // IsHoldOn.
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.WealWindow);
        GameObject _obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.WealWindow);
        if (null != _obj)
        {
            HKUIWealWindow win = _obj.GetComponent<HKUIWealWindow>();
            if (null != win)
            {
                // The eat-meat tab is selected only when its own module is unlocked; otherwise the
                // welfare window keeps its default tab.
                if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Weal_EatMeatGift))
                {
                    win.SelectTab(win.menuItemEatMeatGift);
                }
            }
        }
    }

    //去天梯模式
    private void Go2TiantiPlay()
    {
        // The ladder window opens without a hold decision, like the trial and tower routes.
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.LadderWindow);
    }

    //去套装升级
    private void Go2TaozhuangUpLevel()
    {
        // CanHolderOn still runs here, so this route consumes a pending IsJumpBack=false like
        // every route that calls it.
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.MakeSuitWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MakeSuitWindow);
        if (null != obj)
        {
        }
    }

    //去神器
    private void Go2Shenqi()
    {
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.DeityWeaponWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.DeityWeaponWindow);
        if (null != obj)
        {
            DeityWeaponWindow win = obj.GetComponent<DeityWeaponWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
            }
        }
    }

    //去点金术
    private void Go2Dianjin()
    {
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.VaultWindow);
        GameObject _obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.VaultWindow);
        if (null != _obj)
        {
            HKUIVaultWindow win = _obj.GetComponent<HKUIVaultWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
            }
        }
    }

    //去充值界面
    private void Go2Chongzhi()
    {
        // Recharge skips CanHolderOn, so the recharge window's IsHoldOn is left to the window
        // itself.
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.RechargeWindow);
        if (null != obj)
        {
            HKUIRechargeWindow win = obj.GetComponent<HKUIRechargeWindow>();
        }
    }

    //去旺泉之冠
    private void Go2WangquanZhiGuan()
    {
        // Stone_Strengthen maps to this route; the hold value goes to StrengthenStoneWindow.
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.StrengthenStoneWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.StrengthenStoneWindow);
        if (null != obj)
        {
            StrengthenStoneWindow win = obj.GetComponent<StrengthenStoneWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
            }
        }
    }

    //去时装
    private void Go2Fashion()
    {
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.FashionEquipWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.FashionEquipWindow);
        if (null != obj)
        {
            HKFashionEquipWindow win = obj.GetComponent<HKFashionEquipWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
            }
        }
    }

    //去宝石合成
    private void Go2GemMerge()
    {
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.ItemMergeWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ItemMergeWindow);
        if (null != obj)
        {
            HKItemMergeWindow win = obj.GetComponent<HKItemMergeWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
                // Gem and rune merge differ only in the tab field passed to SelectTab on the
                // shared merge window.
                win.SelectTab(win.gemMergeTab);
            }
        }
    }

    //去符文合成
    private void Go2RuneMerge()
    {
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.ItemMergeWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ItemMergeWindow);
        if (null != obj)
        {
            HKItemMergeWindow win = obj.GetComponent<HKItemMergeWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
                win.SelectTab(win.runeMergeTab);
            }
        }
    }

    //去赛季安排
    private void Go2Saiji()
    {
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.SaijiWindow);
        if (null != obj)
        {
            HKUISaijiWindow win = obj.GetComponent<HKUISaijiWindow>();
            if (null != win)
            {
                // The season window is always held, without a CanHolderOn check, so IsJumpBack is
                // neither read nor reset on this route.
                win.IsHoldOn = true;
            }
        }
    }

    //去超值特权
    private void Go2TequanGet()
    {
        // This is the private route used by the map; it decides holding through CanHolderOn,
        // whereas the public overload below takes the value from its caller.
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.SuperTequanWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.SuperTequanWindow);
        if (null != obj)
        {
            HKUISuperTequanWindow win = obj.GetComponent<HKUISuperTequanWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
            }
        }
    }

    /// <summary>
    /// This public overload lets outside callers choose the hold-on value directly, bypassing
    /// CanHolderOn and its one-shot IsJumpBack reset.
    /// </summary>
    public void Go2TequanGet(bool _isHolder)
    {
        // There is no CanHolderOn call here, so IsJumpBack keeps its value across this call.
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.SuperTequanWindow);
        if (null != obj)
        {
            HKUISuperTequanWindow win = obj.GetComponent<HKUISuperTequanWindow>();
            if (null != win)
            {
                win.IsHoldOn = _isHolder;
            }
        }
    }

    /// <summary>
    /// Public like Go2Bianshen and Go2Chibang. Called directly, it skips the main-city and unlock
    /// checks of the jump methods but still consumes a pending IsJumpBack=false.
    /// </summary>
    public void Go2Skill()
    {
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.SkillWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.SkillWindow);
        if (null != obj)
        {
            HKSkillLayerWindowManager win = obj.GetComponent<HKSkillLayerWindowManager>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
            }
        }
    }

    /// <summary>
    /// The hold decision and the window use TrunedWindowTemp, and the flag is set on its
    /// SoulWeakenWindow component; if that component is absent, the window stays open with IsHoldOn
    /// unset.
    /// </summary>
    public void Go2Bianshen()
    {
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.TrunedWindowTemp);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.TrunedWindowTemp);
        if (null != obj)
        {
            SoulWeakenWindow win = obj.GetComponent<SoulWeakenWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
            }
        }
    }

    public void Go2Chibang()
    {
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.WingWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.WingWindow);
        if (null != obj)
        {
            HKUIWingWindow win = obj.GetComponent<HKUIWingWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
            }
        }
    }

    /// <summary>
    /// The Mount module opens RareMountsWindow with the usual pattern: hold decision first, then
    /// open, then the flag.
    /// </summary>
    private void Go2Mount()
    {
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.RareMountsWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.RareMountsWindow);
        if (null != obj)
        {
            HKUIRareMountsWindow win = obj.GetComponent<HKUIRareMountsWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
            }
        }
    }

    //去装备锻造
    private void Go2EquipForge()
    {
        // EquipForge opens the forge window without a tab, so it stays on its default, unlike
        // strengthen (0) and inlay (1).
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.ForgeWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ForgeWindow);
        if (null != obj)
        {
            HKForgeWindow win = obj.GetComponent<HKForgeWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
            }
        }
    }

    //去圣物
    private void Go2Holy()
    {
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.HolyWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.HolyWindow);
        if (null != obj)
        {
            HKUIShengwuWindow win = obj.GetComponent<HKUIShengwuWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
            }
        }
    }

    //去角色信息(主城头像)
    private void Go2RoleInfo()
    {
        // The city head icon opens the role info window on its default tab; Go2Achieve opens the
        // same window and then switches by module type.
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.RoleInfoWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.RoleInfoWindow);
        if (null != obj)
        {
            HKRoleInfoWindow win = obj.GetComponent<HKRoleInfoWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
            }
        }
    }

    //去背包
    private void Go2Bag()
    {
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.BagWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.BagWindow);
        if (null != obj)
        {
            HKBagWindow win = obj.GetComponent<HKBagWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
            }
        }
    }

    //去装备穿戴 (EquipDress, the module that gates dressing in HKRoleItemManager, is a guess: no button names one for this window)
    private void Go2Equip()
    {
        // The equipment window opens with no hold decision and no component lookup.
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.EquipWindow);
    }

    //去血统
    private void Go2Xuetong()
    {
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.XuetongWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.XuetongWindow);
        if (null != obj)
        {
            HKUIXuetongWindow win = obj.GetComponent<HKUIXuetongWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
            }
        }
    }

    //去法冠
    private void Go2Faguan()
    {
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.FaguanWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.FaguanWindow);
        if (null != obj)
        {
            HKUIFaguanWindow win = obj.GetComponent<HKUIFaguanWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
            }
        }
    }

    //去熔炉
    private void Go2RongLu()
    {
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.RongLuWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.RongLuWindow);
        if (null != obj)
        {
            HKUIRongLuWindow win = obj.GetComponent<HKUIRongLuWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
            }
        }
    }

    //去成就
    private void Go2Achieve()
    {
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.RoleInfoWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.RoleInfoWindow);
        if (null != obj)
        {
            HKRoleInfoWindow win = obj.GetComponent<HKRoleInfoWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
                // The tab is chosen by module type, so the role info window itself maps Achieve to
                // a tab.
                win.SelectTabByModuleType(HKModuleDefine.moduleType.Achieve);
            }
        }
    }

    //去树界面
    private void Go2Ruins()
    {
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.RuinsWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.RuinsWindow);
        if (null != obj)
        {

        }
    }

    //去公会祭坛
    private void Go2GuildAltar()
    {
        // Guild features need guild membership; without a guild the player gets a warning and no
        // window opens.
        if (!HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsHaveGuild())
        {
            // The guild check runs before CanHolderOn, so a refusal here leaves a pending
            // IsJumpBack=false for the next jump, unlike Go2FirstRecharge.
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("You have no guild", HKBroadcastType.BROADCAST_WARNING);
            return;
        }
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.GuildAltarWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.GuildAltarWindow);
        if (null != obj)
        {

        }
    }

    //去公会膜拜
    private void Go2GuildWorship()
    {
        if (!HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsHaveGuild())
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("You have no guild", HKBroadcastType.BROADCAST_WARNING);
            return;
        }
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.LikeStageWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.LikeStageWindow);
        if (null != obj)
        {

        }
    }

    //去首充
    private void Go2FirstRecharge()
    {
        // The hold-on value is decided before the first-recharge check, so a refusal still uses up
        // a pending IsJumpBack=false.
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.FirstRechargeWindow);
        // The first-recharge data manager decides availability even after the module-level IsOpen
        // check has passed.
        if (HKSingletonMonoBehaviour<HKFirstRechargeDataManager>.GetInstance().isOpenFirstRecharge())
        {
            GameObject _obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.FirstRechargeWindow);
            if (null != _obj)
            {
                HKUIFirstRechargeWindow win = _obj.GetComponent<HKUIFirstRechargeWindow>();
                if (null != win)
                {
                    win.IsHoldOn = isHolder;
                }
            }
        }
        else
        {
            // A refusal uses the generic module-not-open tip rather than a message of its own.
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.ModuleNoOpenTips, HKBroadcastType.BROADCAST_WARNING);
        }
    }

    //去超值特权礼包
    private void Go2SuperTequanGift()
    {
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.SuperTequanWindow);
        GameObject _obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.SuperTequanWindow);
        if (null != _obj)
        {
            HKUISuperTequanWindow win = _obj.GetComponent<HKUISuperTequanWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
                // The gift and tab routes open one window and choose the tab by module type;
                // Go2MonthCard picks a tab by field instead.
                win.SelectTabByModuleType(HKModuleDefine.moduleType.SuperTequanGift);
            }
        }
    }

    //去超值特权页签
    private void Go2SuperTequanTab()
    {
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.SuperTequanWindow);
        GameObject _obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.SuperTequanWindow);
        if (null != _obj)
        {
            HKUISuperTequanWindow win = _obj.GetComponent<HKUISuperTequanWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
                win.SelectTabByModuleType(HKModuleDefine.moduleType.SuperTequanTab);
            }
        }
    }

    //去夺宝狂欢
    private void Go2Duobaokuanghuan()
    {
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.WonderfulActivityWindow);
        GameObject _obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.WonderfulActivityWindow);
        if (null != _obj)
        {
            HKWonderfulActivityWindow win = _obj.GetComponent<HKWonderfulActivityWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
                win.SelectTabByModuleType(HKModuleDefine.moduleType.WA_DuoBaoKuangHuan);
            }
        }
    }

    //去累充豪礼
    private void Go2LeichongHaoli()
    {
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.WonderfulActivityWindow);
        GameObject _obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.WonderfulActivityWindow);
        if (null != _obj)
        {
            HKWonderfulActivityWindow win = _obj.GetComponent<HKWonderfulActivityWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
                win.SelectTabByModuleType(HKModuleDefine.moduleType.WA_LeiChongHaoLi);
            }
        }
    }

    //去中级连充
    private void Go2ZhongjiLianchong()
    {
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.WonderfulActivityWindow);
        GameObject _obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.WonderfulActivityWindow);
        if (null != _obj)
        {
            HKWonderfulActivityWindow win = _obj.GetComponent<HKWonderfulActivityWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
                win.SelectTabByModuleType(HKModuleDefine.moduleType.WA_ZhongJiLianChong);
            }
        }
    }

    //去地狱裂隙
    private void Go2DiyuLiexi()
    {
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.RiftInfernalWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.RiftInfernalWindow);
        if (null != obj)
        {

        }
    }

    //去VIP界面
    private void Go2Vip(int _vipLevel)
    {
        // This is reached only from JumpToModules with a non-zero subValue, after the VIP unlock
        // check there.
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.VipRechargeWindow);
        GameObject _obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.VipRechargeWindow);
        if (null != _obj)
        {
            HKUIVIPWindow win = _obj.GetComponent<HKUIVIPWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
                // The VIP level is passed to the VIP UI manager, not to the window, and only after
                // the window component has been found.
                HKSingletonMonoBehaviour<HKUIVIPManager>.GetInstance().ShowVipUIByVipLevel(_vipLevel);
            }
        }
    }
    
    //去VIP界面
    private void Go2VipWindow()
    {
        // This is the map route for the VIP key: same window and hold decision, but no level is
        // sent to the VIP manager.
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.VipRechargeWindow);
        GameObject _obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.VipRechargeWindow);
        if (null != _obj)
        {
            HKUIVIPWindow win = _obj.GetComponent<HKUIVIPWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
            }
        }
    }

    //去第七天最终排行榜
    private void Go2RankSeven()
    {
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.RankSevenWindow);
        GameObject _obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.RankSevenWindow);
        if (null != _obj)
        {
            HKUIRankSevenWindow win = _obj.GetComponent<HKUIRankSevenWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
            }
        }
    }

    //去精魄系统
    void Go2Jongpo()
    {
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.JingPoSystemWindow);
        GameObject _obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.JingPoSystemWindow);
        if (null != _obj)
        {
            HKUIJingPoSystemWindow win = _obj.GetComponent<HKUIJingPoSystemWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
            }
        }
    }

    //去活动
    void Go2LiveNess()
    {
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.ActivityWindow);
        GameObject _obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ActivityWindow);
        if (null != _obj)
        {
            HKActivityWindow win = _obj.GetComponent<HKActivityWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
            }
        }
    }

    //去公会BOSS
    void Go2GuildBoss()
    {
        if (!HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsHaveGuild())
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("You have no guild", HKBroadcastType.BROADCAST_WARNING);
            return;
        }

        // Membership is checked before the hold decision, as in the other guild routes.
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.GuildBossWindow);
        GameObject _obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.GuildBossWindow);
        if (null != _obj)
        {
            HKUIGuildBossWindow win = _obj.GetComponent<HKUIGuildBossWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
            }
        }
    }

    //去公会荣耀
    void Go2GuildHonor()
    {
        if (!HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsHaveGuild())
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("You have no guild", HKBroadcastType.BROADCAST_WARNING);
            return;
        }

        bool isHolder = CanHolderOn(HKUIDefine.WindowType.GuildTempleWindow);
        GameObject _obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.GuildTempleWindow);
        if (null != _obj)
        {
            HKUIGuildTempleWindow win = _obj.GetComponent<HKUIGuildTempleWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
            }
        }
    }

    //王者之战
    //去夺宝(其大厅由HKDuoBaoManager打开并填充)
    private void Go2DuoBao()
    {
        // Only a refresh is requested; no hold decision is made, so IsJumpBack stays as it is.
        HKSingletonInst<HKDuoBaoManager>.GetInstance().Refersh();
    }

    private void Go2KingOfWar()
    {
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.KingOfWarWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.KingOfWarWindow);
        if (null != obj)
        {
            HKKingOfWarWindow win = obj.GetComponent<HKKingOfWarWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
            }
        }
    }

    //去跨服战
    private void Go2Kuafu()
    {
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.KuafuzhanWindow);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.KuafuzhanWindow);
        if (null != obj)
        {
            HKUIKuafuzhanWindow win = obj.GetComponent<HKUIKuafuzhanWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
            }
        }
    }

    //去成长基金、七日目标、每日礼包、排行榜、秘境探险、地牢、竞技场、深渊之战、世界BOSS、贵族裂隙、节日活动、邮件:
    //各自打开其窗口(菜单按钮或探险卡片的模块)
    private void Go2GrowFund() { Go2Window(HKUIDefine.WindowType.GrowFundWindow); }
    private void Go2SevenDayTarget() { Go2Window(HKUIDefine.WindowType.SevenDayTargetWindow); }
    private void Go2DailyGift() { Go2Window(HKUIDefine.WindowType.DailyGiftWindow); }
    /// <summary>
    /// This is a plain opening of the ranking window. It does not turn off isRequestFirst the way
    /// OpenOneTypeRank does, so the default first request applies.
    /// </summary>
    private void Go2RankingList() { Go2Window(HKUIDefine.WindowType.RankingListWindow); }
    /// <summary>
    /// The exploration hub window, reached from the TanXian key and from no other entry in the map.
    /// </summary>
    private void Go2TanXianHub() { Go2Window(HKUIDefine.WindowType.TanXianWindow); }
    private void Go2Dungeon() { Go2Window(HKUIDefine.WindowType.DungeonWindow); }
    private void Go2JingJiChang() { Go2Window(HKUIDefine.WindowType.JingJiChangWindow); }
    private void Go2BattleOfAbyss() { Go2Window(HKUIDefine.WindowType.BattleOfAbyssWindow); }
    private void Go2WorldBoss() { Go2Window(HKUIDefine.WindowType.WorldBossWindow); }
    private void Go2RiftNoble() { Go2Window(HKUIDefine.WindowType.RiftNobleWindow); }
    private void Go2GrandEvent() { Go2Window(HKUIDefine.WindowType.ShengDianHuoDongWindow); }
    private void Go2Mail() { Go2Window(HKUIDefine.WindowType.MailWindow); }

    //去好友、功能预告、冲级神速、精彩活动、每日充值、限时礼包、合服活动、商城兑换、好友申请:
    //各自打开其窗口(菜单按钮的模块)
    private void Go2FriendsLists() { Go2Window(HKUIDefine.WindowType.FriendsListsWindow); }
    private void Go2PreviewFunction() { Go2Window(HKUIDefine.WindowType.PreviewFunctionWindow); }
    private void Go2Tisheng() { Go2Window(HKUIDefine.WindowType.TishengWindow); }
    /// <summary>
    /// WonderfulActivity opens the window with no tab chosen; the WA_ keys use their own handlers
    /// to pick one.
    /// </summary>
    private void Go2WonderfulActivity() { Go2Window(HKUIDefine.WindowType.WonderfulActivityWindow); }
    private void Go2DailyRecharge() { Go2Window(HKUIDefine.WindowType.DailyRechargeWindow); }
    private void Go2XianshiLibao() { Go2Window(HKUIDefine.WindowType.XianshiLibaoWindow); }
    private void Go2HeFuHuoDong() { Go2Window(HKUIDefine.WindowType.HeFuHuoDongWindow); }
    private void Go2MallChangeItem() { Go2Window(HKUIDefine.WindowType.MallManageWindow); }
    private void Go2FriendInvite() { Go2Window(HKUIDefine.WindowType.FriendInvateWindow); }

    //去公会: 有公会时公会主界面, 没有时公会列表(同角色信息的公会按钮)
    private void Go2Guild()
    {
        // Members go to the guild main window through Go2Window, which makes its own hold decision
        // for that window type.
        if (HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsHaveGuild())
        {
            Go2Window(HKUIDefine.WindowType.GuildMainWindow);
            return;
        }
        // Non-members get the guild list; the hold decision is taken for GuildGetWindow before it
        // opens.
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.GuildGetWindow);
        // The generic OpenWindow returns the component itself, so one null check replaces the
        // separate GameObject and component checks used elsewhere.
        HKUIGuildGetWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIGuildGetWindow>(HKUIDefine.WindowType.GuildGetWindow);
        if (null != win)
        {
            win.IsHoldOn = isHolder;
            win.ShowCreateWin(false);
        }
    }

    //去福利在线礼包
    private void Go2WealOnLineGift()
    {
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.WealWindow);
        GameObject _obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.WealWindow);
        if (null != _obj)
        {
            HKUIWealWindow win = _obj.GetComponent<HKUIWealWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
                // Unlike Go2Sign and Go2WealOnEat, no unlock test guards this tab selection.
                win.SelectTab(win.menuItemOnLineGift);
            }
        }
    }

    //去福利资源找回
    private void Go2ResourceRecover()
    {
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.WealWindow);
        GameObject _obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.WealWindow);
        if (null != _obj)
        {
            HKUIWealWindow win = _obj.GetComponent<HKUIWealWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
                win.SelectTab(win.menuItemResourceRecover);
            }
        }
    }

    //去月卡(超值特权界面的月卡页签)
    private void Go2MonthCard()
    {
        bool isHolder = CanHolderOn(HKUIDefine.WindowType.SuperTequanWindow);
        GameObject _obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.SuperTequanWindow);
        if (null != _obj)
        {
            HKUISuperTequanWindow win = _obj.GetComponent<HKUISuperTequanWindow>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
                // The month-card tab is chosen by a field of the super-privilege window, not by
                // module type.
                win.SelectTab(win.menuItemMonthCard);
            }
        }
    }

    /// <summary>
    /// Shared by the one-line handlers and by Go2Guild: it makes the hold decision, opens the
    /// window, then sets IsHoldOn on the HKUIWindowBase component.
    /// </summary>
    private void Go2Window(HKUIDefine.WindowType _windowType)
    {
        bool isHolder = CanHolderOn(_windowType);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(_windowType);
        if (null != obj)
        {
            // Unity's GetComponent<T> also returns components of derived types, so any window
            // script derived from HKUIWindowBase receives the flag; any other window opens without
            // it.
            HKUIWindowBase win = obj.GetComponent<HKUIWindowBase>();
            if (null != win)
            {
                win.IsHoldOn = isHolder;
            }
        }
    }

    #endregion
}
