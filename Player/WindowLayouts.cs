using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// What the windows on a player's way read from their prefabs and a blank placeholder can't carry,
/// handed in by the host as it hands in HKFramework: each prefab is the engine's placeholder of that
/// name with only these fields set (the fight HUD is built whole).
/// </summary>
public static class WindowLayouts
{
    public const string Folder = "HKUI/Prefab/";

    public static void Provide()
    {
        Menu();
        OtherMenu();
        Mall();
        RoleList();
        CreateRole();
        Battlefield();
        FightHud();
        PvpShop();
        Mail();
        Mercenaries();
        ListRows();
        Tabs();
        TeamInviteRow();
        ChatPicker();
        Hubs();
        Slots();
        DailyGift();
        ScenePrefabs();
    }

    /// <summary>
    /// The daily gift window's five tabs and their panels, one for each module its tab switch and
    /// red dots name (every-day big gift, recharge day, team recharge, super exchange) and the
    /// assist shop, whose panel no module names (None: a tab the window leaves shown), in that
    /// order (a guess); each panel is a part of the window carrying its class, with the module of
    /// its tab. The lists' rows: the team recharge's and the super exchange's (the recharge day's
    /// list has no row class), and the merge-server super exchange's.
    /// </summary>
    private static void DailyGift()
    {
        HKUIDailyGiftWindow window = Prefab<HKUIDailyGiftWindow>();
        HKModuleDefine.moduleType[] modules =
        {
            HKModuleDefine.moduleType.EveryDayBigGift, HKModuleDefine.moduleType.RechargeDay, HKModuleDefine.moduleType.TeamRecharge,
            HKModuleDefine.moduleType.SuperExchange, HKModuleDefine.moduleType.None,
        };
        HKUIDailyGiftBase[] panels =
        {
            Carry<HKUIEveryDayBigGift>(window.transform.Find("EveryDayBigGift").gameObject),
            Carry<HKUIRechargeDay>(window.transform.Find("RechargeDay").gameObject),
            Carry<HKUITeamRecharge>(window.transform.Find("TeamRecharge").gameObject),
            Carry<HKUISuperExchange>(window.transform.Find("SuperExchange").gameObject),
            Carry<HKUIZhuLiShopView>(window.transform.Find("ZhuLiShop").gameObject),
        };
        window.tabItemList.RemoveRange(modules.Length, window.tabItemList.Count - modules.Length);
        for (int i = 0; i < modules.Length; i++)
        {
            window.tabItemList[i].moduleType = modules[i];
            panels[i].currModuleType = modules[i];
        }
        window.windows = panels;
        ((HKUITeamRecharge)panels[2]).m_wrap.item = Row<HKUITeamRechargeItem>();
        ((HKUISuperExchange)panels[3]).m_wrap.item = Row<HKUISuperExchangeItem>();
        Prefab<HKUIHefuSuperExchangeWindow>().m_wrap.item = Row<HKUIHefuSuperExchangeItem>();
    }

    /// <summary>
    /// The scene prefabs whose component the code reads: the blood pool a scene skill (5199) places
    /// carries its pickup (Trap_Com_HPGPAdd_Test), which heals the sprite stepping on it.
    /// </summary>
    private static void ScenePrefabs()
    {
        const string pool = "DevTestPre/Traps/Evn_Com_HPAdd_Test";
        Resources.Provide(pool, Resources.Load<Trap_Com_HPGPAdd_Test>(pool).gameObject);
    }

    /// <summary>
    /// The tabs of windows on a player's way whose code counts them or tells them apart by what only
    /// the prefab holds: the skill window's two (skills, talents: its red dots index 0 and 1), the
    /// quest list's three (its tab switch reads their objects' names; it names them Main, Sub and
    /// Bounty), the growth fund's two and the seven-day target's seven days and four pages (the
    /// counts their code checks).
    /// </summary>
    private static void Tabs()
    {
        HKSkillLayerWindowManager skills = Prefab<HKSkillLayerWindowManager>();
        skills.m_menuLit.RemoveRange(2, skills.m_menuLit.Count - 2);
        skills.m_menuLit[0].moduleType = HKModuleDefine.moduleType.Skill;
        skills.m_menuLit[1].moduleType = HKModuleDefine.moduleType.BeiDongSkillUpgrade;
        HKAllTaskListWindow quests = Prefab<HKAllTaskListWindow>();
        quests.m_menuLit.RemoveRange(3, quests.m_menuLit.Count - 3);
        quests.m_menuLit[0].gameObject.name = "1_Button_Main";
        quests.m_menuLit[1].gameObject.name = "2_Button_Branch";
        quests.m_menuLit[2].gameObject.name = "3_Button_XuanShang";
        GameCoreLib.HKUIGrowFundWindow fund = Prefab<GameCoreLib.HKUIGrowFundWindow>();
        fund.leftTabItems.RemoveRange(2, fund.leftTabItems.Count - 2);
        HKUISevenDayTargetWindow target = Prefab<HKUISevenDayTargetWindow>();
        target.bottomTabList.RemoveRange(7, target.bottomTabList.Count - 7);
        target.topTabList.RemoveRange(4, target.topTabList.Count - 4);
    }

    /// <summary>
    /// The rows of the lists that the windows on a player's way fill, each its prefab's item (a blank
    /// list holds a plain BaseListItem, which the windows' row clicks and casts can't use).
    /// </summary>
    private static void ListRows()
    {
        HKUIRankSevenWindow rankSeven = Prefab<HKUIRankSevenWindow>();
        rankSeven.menuContent.item = Row<XLuaTest.HKUIRankSevenMenuItem>();
        rankSeven.rewardContent.item = Row<XLuaTest.HKUIRankSevenRewardItem>();
        Prefab<HKTitleListWindow>().m_advenList.item = Row<HKTitleItemObject>();
        Prefab<HKFriendsListWindow>().myFriendUI.scrollContent.item = Row<HKFriendItem>();
        Prefab<HKGuildMercenDonationWindow>().m_wrap.item = Row<HKGuildMercenDonationItem>();
        HKUITeamListWindow teams = Prefab<HKUITeamListWindow>();
        teams.m_wrapList.item = Row<HKUITeamListItem>();
        teams.teamTargetTip.m_wrapLeft.item = Row<HKUITeamTargetTypeItem>();
        Prefab<HKUIRuinsTaskWindow>().m_wrap.item = Row<HKUIRuinsTaskItem>();
        Prefab<HKUIWealFightPowerGiftView>().powerViewModel.powerContent.item = Row<HKUIWealPowerUpLevelItem>();
        // The rift tip's kill log panel is its own kind of panel (HKUIRiftWinTip casts it).
        HKUIRiftKilledLogTip killedLog = Resources.Load<HKUIRiftKilledLogTip>("HKUI/Item/HKUIRiftKilledLogTip");
        killedLog.m_wrap.item = Row<HKUIRiftKilledLogTipItem>();
        Prefab<HKUIRiftWinTip>().killedLogTip = killedLog;
        Prefab<HKUITimeSpaceGradeWindow>().m_wrap.item = Row<HKUITimeSpaceGradeItem>();
    }

    /// <summary>
    /// The PvP shop's three class tabs (human, assassin, mowu): each toggle opens its shop on
    /// change, as the shop's prefab wires them (the window only sets the tab's value).
    /// </summary>
    private static void PvpShop()
    {
        HKJingJiChangShopWindow window = Prefab<HKJingJiChangShopWindow>();
        Array.Resize(ref window.leftMenuList, 3);
        EventDelegate.Add(window.leftMenuList[0].GetComponent<UIToggle>().onChange, window.OnOpenShop0);
        EventDelegate.Add(window.leftMenuList[1].GetComponent<UIToggle>().onChange, window.OnOpenShop1);
        EventDelegate.Add(window.leftMenuList[2].GetComponent<UIToggle>().onChange, window.OnOpenShop2);
    }

    /// <summary>The mail list's row, a mail item (HKMailWindow.OnBaseItemClick reads it as one).</summary>
    private static void Mail()
    {
        Prefab<HKMailWindow>().scrollContent.item = Row<HKMailItem>();
    }

    /// <summary>The mercenary list's row (HKUIMercensList.OnItemClick reads it as a mercenary's row).</summary>
    private static void Mercenaries()
    {
        Prefab<HKUIMercenWindowManager>().mercensList.m_wrap.item = Row<HKUIMercensListItem>();
    }

    /// <summary>A list's row prefab: the engine's placeholder of that item.</summary>
    private static T Row<T>() where T : BaseListItem
    {
        return Resources.Load<T>("HKUI/Item/" + typeof(T).Name);
    }

    /// <summary>
    /// The mall's three tabs, the shops CommonTools.OpenMall opens in it: the hot sale, the diamond
    /// shop and the fen-diamond shop.
    /// </summary>
    private static void Mall()
    {
        HKUIMallWindow window = Prefab<HKUIMallWindow>();
        window.menuItems.RemoveRange(3, window.menuItems.Count - 3);
        window.menuItems[0].mallType = HKMallDefine.MallType.hot;
        window.menuItems[1].mallType = HKMallDefine.MallType.diamond;
        window.menuItems[2].mallType = HKMallDefine.MallType.fenDiamond;
    }

    /// <summary>The role list's three role slots (HKUISelectRoleWindow keeps three roles).</summary>
    private static void RoleList()
    {
        HKUISelectRoleWindow window = Prefab<HKUISelectRoleWindow>();
        Array.Resize(ref window.RoleList, 3);
    }

    /// <summary>
    /// The create window's three class buttons, named as the window reads them (liehun, anying,
    /// mowu), each with its class.
    /// </summary>
    private static void CreateRole()
    {
        HKCreateRoleWindow_New window = Prefab<HKCreateRoleWindow_New>();
        Array.Resize(ref window.createHeroButton, 3);
        ClassButton(window.createHeroButton[0], "liehun", HKSpriteDefine.HKPlayerState.Human);
        ClassButton(window.createHeroButton[1], "anying", HKSpriteDefine.HKPlayerState.Assassin);
        ClassButton(window.createHeroButton[2], "mowu", HKSpriteDefine.HKPlayerState.MoWu);
    }

    /// <summary>
    /// The cross-server battlefield's one tab, the statues (the only one its code opens), and the
    /// statue window's two statues: slot 0 the small one, slot 1 the big one (as its field says).
    /// </summary>
    private static void Battlefield()
    {
        HKUIKuafuzhanWindow window = Prefab<HKUIKuafuzhanWindow>();
        Array.Resize(ref window.tabItemList, 1);
        window.tabItemList[0].moduleType = HKModuleDefine.moduleType.Kuafuzhan_shenxiang;
        HKUIKuafuzhanShenxiangWindow statues = Prefab<HKUIKuafuzhanShenxiangWindow>();
        Array.Resize(ref statues.items, 2);
        statues.items[0].type = HKKuafuzhanDefine.ShenxiangType.Small;
        statues.items[1].type = HKKuafuzhanDefine.ShenxiangType.Big;
    }

    /// <summary>
    /// The fight HUD as its prefab holds it: six buttons, one of each kind, each with its icon,
    /// two cooldown rings, the cooldown label, the shade and the lock. The order is the one the
    /// HUD's pad keys imply (index 2 the held normal attack); guessed for the others.
    /// </summary>
    private static void FightHud()
    {
        GameObject view = new GameObject("HKUISkillControlWindow");
        HKUISkillControlWindow hud = view.AddComponent<HKUISkillControlWindow>();
        hud.m_showGuideObject = NGUITools.AddChild(view, null);
        hud.styleBtns = new ControlBtnAniChange[0];
        hud.skillsObject = new HKUISkillAttack[]
        {
            SkillButton<HKUISkillBlock>(view), SkillButton<HKUISkillAtack1>(view), SkillButton<HKUINormalAttack>(view),
            SkillButton<HKUISkillAtack2>(view), SkillButton<HKUISkillAtack3>(view), SkillButton<HKUISkillAtack4>(view),
        };
        // An asset, not a window of the scene: inactive until the UI opens its copy.
        view.SetActive(false);
        Resources.Provide(Folder + "HKUISkillControlWindow", view);
    }

    private static HKUISkillAttack SkillButton<T>(GameObject _hud) where T : HKUISkillAttack
    {
        T button = NGUITools.AddChild(_hud, null).AddComponent<T>();
        button.icon = NGUITools.AddChild(button.gameObject, null).AddComponent<UISprite>();
        button.cdGameobj = new[] { NGUITools.AddChild(button.gameObject, null).AddComponent<UISprite>(), NGUITools.AddChild(button.gameObject, null).AddComponent<UISprite>() };
        button.CdNumUiLabel = NGUITools.AddChild(button.gameObject, null).AddComponent<UILabel>();
        button.Shader = NGUITools.AddChild(button.gameObject, null).AddComponent<UISprite>();
        button.LockUiSprite = NGUITools.AddChild(button.gameObject, null).AddComponent<UISprite>();
        return button;
    }

    private static void ClassButton(HKUICreateRoleItem _button, string _name, HKSpriteDefine.HKPlayerState _class)
    {
        _button.name = _name;
        _button.currPlayerState = _class;
    }

    /// <summary>The window's placeholder prefab, handed back to the engine once its fields are set.</summary>
    private static T Prefab<T>() where T : Component
    {
        T window = Resources.Load<T>(Folder + typeof(T).Name);
        Resources.Provide(Folder + typeof(T).Name, window.gameObject);
        return window;
    }

    /// <summary>
    /// The function menu: each button's module is the one its field's name names. otherBtn opens
    /// the other-functions tip and keeps None; a button that no module fits is unset, which the
    /// menu's Awake logs and skips.
    /// </summary>
    private static void Menu()
    {
        HKMenuWindow menu = Prefab<HKMenuWindow>();
        // Bag, SevenDayTarget, GrandEvent and Mail are guessed members, named for these buttons.
        menu.btnBag.moduleType = HKModuleDefine.moduleType.Bag;
        menu.btnSkill.moduleType = HKModuleDefine.moduleType.Skill;
        menu.btnDuanzao.moduleType = HKModuleDefine.moduleType.EquipForge;
        menu.btnMercen.moduleType = HKModuleDefine.moduleType.Mercen;
        menu.btnShuangSheng.moduleType = HKModuleDefine.moduleType.ShuangSheng;
        menu.btnMount.moduleType = HKModuleDefine.moduleType.Mount;
        menu.btnChiBang.moduleType = HKModuleDefine.moduleType.ChiBang;
        // The suit button carries the make-suit extra (HKMenuWindow's quick-equip event).
        menu.btnSuit.moduleType = HKModuleDefine.moduleType.MakeSuit;
        menu.btnItemMerge.moduleType = HKModuleDefine.moduleType.ItemMerge;
        menu.btnVault.moduleType = HKModuleDefine.moduleType.Vault;
        // The guild's module is Group (its red dot: HKCityMainManager, CheckGuild).
        menu.btnGuild.moduleType = HKModuleDefine.moduleType.Group;
        menu.btnTanXian.moduleType = HKModuleDefine.moduleType.TanXian;
        menu.btnMoreStrong = null;
        menu.btnMall.moduleType = HKModuleDefine.moduleType.Mall;
        menu.btnJiTan.moduleType = HKModuleDefine.moduleType.JiTan;
        menu.btnRecharg.moduleType = HKModuleDefine.moduleType.Recharge;
        // The ranking list's button (no other button or module names the ranking list).
        menu.btnRingList.moduleType = HKModuleDefine.moduleType.RankingList;
        menu.btnTomorrowReceive.moduleType = HKModuleDefine.moduleType.TomorrowReceive;
        menu.btnDeityWeapon.moduleType = HKModuleDefine.moduleType.DeityWeapon;
        // The weal window is Signin's (HKModulesOpenWindowManager.Go2Sign).
        menu.btnWeal.moduleType = HKModuleDefine.moduleType.Signin;
        // The activity window is LiveNess's (HKModulesOpenWindowManager.Go2LiveNess).
        menu.activeBtn.moduleType = HKModuleDefine.moduleType.LiveNess;
        menu.btnSevenDayTarget.moduleType = HKModuleDefine.moduleType.SevenDayTarget;
        menu.btnGrowFund.moduleType = HKModuleDefine.moduleType.GrowFund;
        menu.btnPreviewFunction.moduleType = HKModuleDefine.moduleType.PreviewFunction;
        menu.btnSeason.moduleType = HKModuleDefine.moduleType.SeasonArrangement;
        menu.btnAdvanceNoticeBtn = null;
        menu.btnMyFashion.moduleType = HKModuleDefine.moduleType.Bag_Fashion;
        menu.btnPeerage = null;
        menu.btnFirstRecharge.moduleType = HKModuleDefine.moduleType.FirstRecharge;
        menu.btnDailyRecharge.moduleType = HKModuleDefine.moduleType.DailyRecharge;
        menu.btnSuperTequan.moduleType = HKModuleDefine.moduleType.SuperTequan;
        menu.mailBtn.moduleType = HKModuleDefine.moduleType.Mail;
        menu.friendList.moduleType = HKModuleDefine.moduleType.FriendsLists;
        // The data managers find these two by their modules (HKTishengDataManager, HKWealOnLineGiftDataManager).
        menu.tishengBtn.moduleType = HKModuleDefine.moduleType.Tisheng;
        menu.zaixianliBtn.moduleType = HKModuleDefine.moduleType.Weal_OnLineGift;
        menu.wonderfActivityBtn.moduleType = HKModuleDefine.moduleType.WonderfulActivity;
        menu.rankSevenBtn.moduleType = HKModuleDefine.moduleType.Rank_Seven;
        menu.btnDailyGift.moduleType = HKModuleDefine.moduleType.DailyGiftWindow;
        menu.btnMallChangeItem.moduleType = HKModuleDefine.moduleType.MallChangeItem;
        menu.btnFriendInvite.moduleType = HKModuleDefine.moduleType.FriendInvite;
        menu.btnDuoBao.moduleType = HKModuleDefine.moduleType.DuoBao;
        menu.btnResourceRecovery.moduleType = HKModuleDefine.moduleType.ResourceRecoveryMainCity;
        menu.btnGuildLikeStage.moduleType = HKModuleDefine.moduleType.GuildLikeStage;
        menu.btnDungeon.moduleType = HKModuleDefine.moduleType.Dungeon;
        menu.JingPoQiPaoBtn.moduleType = HKModuleDefine.moduleType.JingPo;
        menu.tequanBtn.moduleType = HKModuleDefine.moduleType.GoldTeQuan;
        menu.yuekaBtn.moduleType = HKModuleDefine.moduleType.MonthCard;
        menu.btnKuafuzhan.moduleType = HKModuleDefine.moduleType.Kuafuzhan;
        menu.xianshiLibaoBtn.moduleType = HKModuleDefine.moduleType.XianshiLibao;
        menu.ruinsBtn.moduleType = HKModuleDefine.moduleType.Ruins;
        menu.hefuBtn.moduleType = HKModuleDefine.moduleType.HeFuHuoDong;
        menu.faceBookBtn.moduleType = HKModuleDefine.moduleType.FaceBook;
        menu.grandEventBtn.moduleType = HKModuleDefine.moduleType.GrandEvent;
        // The divine weapon's module is the deity weapon button's.
        menu.shenBingBtn = null;
        menu.newVersionBtn = null;
    }

    /// <summary>
    /// The function menu's "Other" tip (HKUIMenuWindowOtherTip, opened by otherBtn): each button's
    /// module is the one its field's name names (the modules HKMenuWindowOtherTipRedManager lists).
    /// </summary>
    private static void OtherMenu()
    {
        HKUIMenuWindowOtherTip other = Prefab<HKUIMenuWindowOtherTip>();
        other.btnHoly.moduleType = HKModuleDefine.moduleType.Holy;
        other.xuetongBtn.moduleType = HKModuleDefine.moduleType.Xuetong;
        other.faguanBtn.moduleType = HKModuleDefine.moduleType.Faguan;
        other.btnHunQi.moduleType = HKModuleDefine.moduleType.SZCZ_HunQi;
        other.btnMoXiang.moduleType = HKModuleDefine.moduleType.SZCZ_MoXiang;
        other.btnShenDun.moduleType = HKModuleDefine.moduleType.SZCZ_ShenDun;
        other.btnZhanQi.moduleType = HKModuleDefine.moduleType.SZCZ_ZhanQi;
        other.JingPoBtn.moduleType = HKModuleDefine.moduleType.JingPo;
        other.RongluBtn.moduleType = HKModuleDefine.moduleType.Ronglu;
    }

    /// <summary>The team window's invite list row (HKUITeamInfoWindow.OnLeftItemClick reads it as an invite row).</summary>
    private static void TeamInviteRow()
    {
        Prefab<HKUITeamInfoWindow>().m_wrap.item = Row<HKUITeamInfoInviteItem>();
    }

    /// <summary>
    /// The chat area's player picker in its own row, which the area shows on the private channel and
    /// hides on the others (HKChatAreaUI.ResizePanel hides the button's parent).
    /// </summary>
    private static void ChatPicker()
    {
        HKChatAreaUI chat = Prefab<HKChatWindow>().chatArea;
        chat.chosePlayerBtn.transform.parent = chat.transform.Find("chosePlayerRow");
    }

    /// <summary>
    /// The hubs' cards and tabs, each with the module its code names for it: the exploration hub's
    /// seven cards (its only ways to these modules, by the jump table; their order is guessed), the
    /// treasure hub's one group (DuoBao, GroupStyle index 0): the Infernal Rift, the Noble Rift (whose
    /// red dot names this window) and the Ruins; the guild main window's twelve items (the modules its
    /// red-dot check lists, in that order), the mercenary window's three tabs (what its tab switch
    /// compares), the wonderful activities' and the merge-server event's tabs (the modules their tab
    /// switches open), the ruins window's four items, and the common dialog's two buttons, wired to
    /// its confirm and cancel.
    /// </summary>
    private static void Hubs()
    {
        HKMiJingTanXianWindow tanXian = Prefab<HKMiJingTanXianWindow>();
        tanXian.elementModuleList.AddRange(new[]
        {
            HKModuleDefine.moduleType.Pvp1V1, HKModuleDefine.moduleType.Ladder, HKModuleDefine.moduleType.KingOfWar,
            HKModuleDefine.moduleType.ShiLian, HKModuleDefine.moduleType.DarkTower, HKModuleDefine.moduleType.worldMap,
            HKModuleDefine.moduleType.MiShi,
        });
        tanXian.elementList.RemoveRange(7, tanXian.elementList.Count - 7);
        tanXian.lockLabelList.RemoveRange(7, tanXian.lockLabelList.Count - 7);
        DuoBaoWindow duoBao = Prefab<DuoBaoWindow>();
        duoBao.ModulGroups = new[] { new DuoBaoWindow.Group { Systems = new[] { HKModuleDefine.moduleType.RiftInfernal, HKModuleDefine.moduleType.RiftNoble, HKModuleDefine.moduleType.Ruins } } };
        HKUIGuildMainWindow guild = Prefab<HKUIGuildMainWindow>();
        HKModuleDefine.moduleType[] guildItems =
        {
            HKModuleDefine.moduleType.GuildDetails, HKModuleDefine.moduleType.GuildTask, HKModuleDefine.moduleType.GuildBoss,
            HKModuleDefine.moduleType.GuildWar, HKModuleDefine.moduleType.GuildShop, HKModuleDefine.moduleType.GuildRedPacket,
            HKModuleDefine.moduleType.GuildTemple, HKModuleDefine.moduleType.GuildBuild, HKModuleDefine.moduleType.GuildAltar,
            HKModuleDefine.moduleType.GuildWorship, HKModuleDefine.moduleType.GuildDonation, HKModuleDefine.moduleType.GuildRedKeJi,
        };
        guild.menuBtns.RemoveRange(guildItems.Length, guild.menuBtns.Count - guildItems.Length);
        for (int i = 0; i < guildItems.Length; i++)
        {
            guild.menuBtns[i]._moduleType = guildItems[i];
        }
        HKUIMercenWindowManager mercen = Prefab<HKUIMercenWindowManager>();
        mercen.menuItemDetail.moduleType = HKModuleDefine.moduleType.Mercen;
        mercen.menuItemResonance.moduleType = HKModuleDefine.moduleType.MercenResonance;
        mercen.menuItemGroup.moduleType = HKModuleDefine.moduleType.MercenGroup;
        // The wonderful activities' and the merge-server event's tabs, one for each module their tab
        // switch opens a child window for, in its order (a guess), under the tab grid. The red-packet
        // rebate and treasure carnival tabs are left out: no class carries their windows.
        HubTabs(Prefab<HKWonderfulActivityWindow>().tabGrid, HKModuleDefine.moduleType.WA_LeiChongHaoLi, HKModuleDefine.moduleType.WA_LeiXiaoHaoLi,
            HKModuleDefine.moduleType.WA_ChuJiLianChong, HKModuleDefine.moduleType.WA_ZhongJiLianChong, HKModuleDefine.moduleType.WA_GaoJiLianChong,
            HKModuleDefine.moduleType.WA_XingYunChouJiang, HKModuleDefine.moduleType.WA_DailyRebate);
        HubTabs(Prefab<HKHeFuHuoDongWindow>().tabGrid, HKModuleDefine.moduleType.HeFu_QiRiDengLu, HKModuleDefine.moduleType.HeFu_LeiChong,
            HKModuleDefine.moduleType.HeFu_DuiHuan, HKModuleDefine.moduleType.HeFu_LianChong);
        HKUIRuinsWindow ruins = Prefab<HKUIRuinsWindow>();
        Array.Resize(ref ruins.items, 4);
        HKCommonDialogWindow dialog = Prefab<HKCommonDialogWindow>();
        EventDelegate.Add(dialog.confirmBtn.GetComponent<UIButton>().onClick, dialog.onConfirmClick);
        EventDelegate.Add(dialog.cancelBtn.GetComponent<UIButton>().onClick, dialog.onCancelClick);
    }

    /// <summary>A hub's tabs that its window finds among its children: one for each module, named after it.</summary>
    private static void HubTabs(UIGrid _grid, params HKModuleDefine.moduleType[] _modules)
    {
        foreach (HKModuleDefine.moduleType module in _modules)
        {
            Carry<HKUIMenuItem>(_grid.transform.Find(module.ToString()).gameObject).moduleType = module;
        }
    }

    /// <summary>
    /// The rows and slots that windows on a player's way count, index or cast, as their prefabs
    /// hold them (a blank list holds 13 plain parts and a blank row clone carries nothing).
    /// </summary>
    private static void Slots()
    {
        // The online gift's six rewards and six circle marks (the view fills them only when both are six).
        HKUIWealOnLineGiftView online = Prefab<HKUIWealOnLineGiftView>();
        online.onlineRewardsList.RemoveRange(6, online.onlineRewardsList.Count - 6);
        online.onlineCircleItemList.RemoveRange(6, online.onlineCircleItemList.Count - 6);
        // The lucky wheel's seven prizes (its spin log counts them 0-6).
        List<HKChouJiangItem> wheel = Prefab<HKXingYunChouJiangWindow>().itemList;
        wheel.RemoveRange(7, wheel.Count - 7);
        ForgeSlots(Prefab<HKShengXing>());
        ForgeSlots(Prefab<GameCoreLib.HKRefine>());
        ForgeSlots(Prefab<HKInlay>());
        // The universal fragment window's reward tile, the row its grid copies.
        Carry<HKDarkTowerFloorRewardItem>(Prefab<HKUIItemUniversalFragmentsWindow>().itemClone);
        // The furnace: its material and reward rows, the fragment tab's five slots and the equipment
        // tab's three (the counts its smelt checks), the middle slot of each (the one in the
        // middle, guessed) the one whose material sets the reward list.
        HKUIRongLuWindow furnace = Prefab<HKUIRongLuWindow>();
        Carry<HKRongLuLeftItem>(furnace.leftClone);
        Carry<HKRongLuLeftItem>(furnace.rightClone);
        furnace.suipianPosList.RemoveRange(5, furnace.suipianPosList.Count - 5);
        furnace.suipianPosList[2].isMidPos = true;
        furnace.zhuangbeiPosList.RemoveRange(3, furnace.zhuangbeiPosList.Count - 3);
        furnace.zhuangbeiPosList[1].isMidPos = true;
        // The human bloodline's twelve nodes (its line map names nodes 2 to 12), each anchor
        // holding its node.
        HKUIXuetongRenleiView renlei = Prefab<HKUIXuetongWindow>().renleiView;
        renlei.posIndexList.RemoveRange(12, renlei.posIndexList.Count - 12);
        foreach (GameObject anchor in renlei.posIndexList)
        {
            Carry<HKUIXuetongRenleiItem>(anchor);
        }
        Prefab<HKUIRareMountsSpeical>().m_wrap.item = Row<HKUIRareMountsItem>();
        // The forms grid: a button for each of the six forms (the forms SoulWeakenWindow lists),
        // none selected until one is picked.
        SoulWeakenWindow forms = Prefab<SoulWeakenWindow>();
        for (int i = 0; i < 6; i++)
        {
            Carry<SoulWeakenMainBtnInfo>(forms.g_ListBtns.transform.Find("Form" + i).gameObject);
        }
        forms.cur_Select_Btn = null;
        Prefab<HKUIMercenGroupUI>().m_wrap.item = Row<HKUIMercenGroupItem>();
        Prefab<HKUITeamListWindow>().teamTargetTip.m_wrapRight.item = Row<HKUITeamTargetItem>();
        // The recommended players: no row made yet, each one made from the friend row.
        HKPlayerFilterDialog recommend = Prefab<HKPlayerSearchWindow>().recommendUI;
        recommend.cacheItemList.Clear();
        recommend.playerItemPrefab = Row<HKFriendItem>().gameObject;
        Prefab<HKUIGuildGetWindow>().applicationWin.m_wrap.item = Row<HKUIGuildApplicationItem>();
        // The guild altar's three prayers: gold, then the two diamond tiers (the kinds its items name).
        HKGuildAltarWindow altar = Prefab<HKGuildAltarWindow>();
        Array.Resize(ref altar.guildAltarDeatilItems, 3);
        for (int i = 0; i < altar.guildAltarDeatilItems.Length; i++)
        {
            altar.guildAltarDeatilItems[i].guildAltarType = i + 1;
        }
        // The three picture qualities are one group (one of them on at a time); the number is any
        // that no other toggle shares.
        HKUIGameSetting_Quality quality = Prefab<HKUIGameSettingWindow>().m_qualitySetting.GetComponent<HKUIGameSetting_Quality>();
        quality.m_pictureDefault.group = 1;
        quality.m_pictureBetter.group = 1;
        quality.m_pictureBest.group = 1;
    }

    /// <summary>
    /// A forge tab's slot list: the ten regular equipment positions, in their enum's order (guessed).
    /// </summary>
    private static void ForgeSlots(HKForgeBaseUI _tab)
    {
        List<HKForgeEquipItem> items = _tab.equipContainer.items;
        items.RemoveRange(HKItemDefine.EquipMaxNum, items.Count - HKItemDefine.EquipMaxNum);
        for (int i = 0; i < items.Count; i++)
        {
            items[i].equip_pos = (HKItemDefine.装备部位)(i + 1);
        }
    }

    /// <summary>A blank part of a prefab carrying T, as its asset holds it (a blank part asked for T gets it, filled).</summary>
    private static T Carry<T>(GameObject _part) where T : Component
    {
        return _part.GetComponent<T>();
    }
}
