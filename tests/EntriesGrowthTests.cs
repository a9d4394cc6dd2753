/*
 * Walks each route into the item, growth and mercenary windows in the running city and then
 * exercises what the opened window does. Menu buttons are clicked through NGUI, and modules
 * without a button are reached by broadcasting event 1019. Requests are read off the Link and
 * replies are fed back. AddRows supplies the config rows these windows read, keyed by the
 * constants below, so the rows and the replies agree. Tests share the "data" collection and the
 * game's singletons, so the mercenary and fragment tests undo what they add before ending.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.Sqlite;
using UnityEngine;
using Xunit;

// The ways into the item, role growth and mercenary windows through the running game:
// the HUD's head icon, the buttons of the function menu and its Other menu (the host's clicks), the
// module a button with no field of its own sends (event 1019, as the menus send it), the parent
// window's button; then the window's own steps, the requests read at the server end and the replies
// sent back.
[Collection("data")]
public class EntriesGrowthTests
{
    /// <summary>
    /// Spear is the item and SpearModel the model the hero wears; the weapon row SpearWeapon links
    /// the two, and the deity-weapon test sends SpearWeapon and expects SpearModel on the hero.
    /// </summary>
    private const int Spear = 7050;
    private const int SpearModel = 7051;
    private const int SpearWeapon = 503;
    /// <summary>
    /// Ranger's mercen_model row names DawnHalo as its halo, and the halo row supplies the name the
    /// halo window shows.
    /// </summary>
    private const int Ranger = 603;
    private const int DawnHalo = 71;
    private const int Fragment = 7060;

    public static void AddRows(SqliteConnection c)
    {
        // Level 90 and both texts are what the lock tip's labels are expected to contain.
        JoinRows.Row(c, "model_open", "model_id", (int)HKModuleDefine.moduleType.SZCZ_ZhanQi, "unlock_level", 90, "model_name_i18n", "War Banner", "tip_desc_i18n", "Raise the banner");
        // The inlay tab's whole-set tiers: none reached at 0, the first at a total gem level of 10.
        JoinRows.Row(c, "equip_postion_inlay_ext", "id", 1, "count_level", 0);
        JoinRows.Row(c, "equip_postion_inlay_ext", "id", 2, "count_level", 10);
        JoinRows.Row(c, "item_model", "id", Spear, "name_i18n", "Sun Spear");
        JoinRows.Row(c, "weapon", "id", SpearWeapon, "item_id", Spear, "item_model_id", SpearModel);
        JoinRows.Row(c, "mercen_model", "mercen_id", Ranger, "grade", 0, "mercen_name_i18n", "Ranger", "halo", DawnHalo, "avatarid", "M_Ranger", "mercen_audio", "", "chip_num", 10);
        // What a mercenary's row in the list shows: its power (resonance level 1; the stats' power
        // weights, 0 here) and the output of that power.
        JoinRows.Row(c, "mercen_resonance", "id", 1, "resonance_percent", 0);
        // Every listed property's power weight is 0, so a mercenary's computed power stays 0.
        foreach (int property in new[] { 1, 7, 8, 9, 10, 11, 12 })
        {
            JoinRows.Row(c, "power_config", "property_id", property, "exchange_value", 0);
        }
        // The band from 0 to int.MaxValue covers any non-negative power, so the row always finds
        // an output band.
        JoinRows.Row(c, "dungeon_mercen_output", "id", 1, "min_power", 0, "max_power", int.MaxValue, "output1", 5);
        // is_tanchuang UseItem makes a new fragment bring up the quick-use tip. kind_param lists
        // the choices as id|number entries split by #, Potion then Ore, which is the order the
        // choice window shows.
        JoinRows.Row(c, "item_model", "id", Fragment, "name_i18n", "Universal Fragment", "kind", (int)HKItemDefine.kind_universalFragments,
            "is_tanchuang", (int)HKItemQuickDefine.ItemQuickType.UseItem, "kind_param", ItemRows.Potion + "|2#" + ItemRows.Ore + "|5");
        JoinRows.Row(c, "mercen_halo", "halo_id", DawnHalo, "halo_level", 1, "halo_name_i18n", "Aura of Dawn", "icon", "halo_71");
    }

    private static HKUIManager Manager
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    /// <summary>
    /// Enters the city and returns the hero, so a test can compare the hero's data after replies.
    /// </summary>
    private static HKHeroL InCity()
    {
        RunningGame.InCity();
        return HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
    }

    private static void Click(Component _button)
    {
        UICamera.Notify(_button.gameObject, "OnClick", null);
    }

    /// <summary>What a menu button of this module sends when clicked (HKMenuWindow.OnMenuBtnClick).</summary>
    private static void MenuClick(HKModuleDefine.moduleType _module)
    {
        // Sends what a menu button would send for this module, then runs two frames before the
        // test checks what opened.
        HKEventSystem.getInstance().broadcastEvent(1019, _module);
        Link.Frames(2);
    }

    private static HKMenuWindow Menu
    {
        get { return Manager.GetWindow<HKMenuWindow>(HKUIDefine.WindowType.MenuWindow, false); }
    }

    /// <summary>The host's click on a menu button.</summary>
    private static void MenuClick(HKMenuButtonControl _button)
    {
        // The same two frames follow a real click.
        Click(_button);
        Link.Frames(2);
    }

    [Fact]
    public void TheHeadIconOpensTheRoleInfoWindowWhoseButtonsReachRenameAndAchievements()
    {
        InCity();
        HKHeroInfoWindow hud = Manager.GetWindow<HKHeroInfoWindow>(HKUIDefine.WindowType.MainHeroInfo, false);
        // m_playerIconButton is already the object, so it is notified directly rather than through
        // Click.
        UICamera.Notify(hud.m_playerIconButton, "OnClick", null);
        Link.Frames(2);
        Assert.True(Manager.IsOpen(HKUIDefine.WindowType.RoleInfoWindow));
        HKRoleInfoWindow window = Manager.GetWindow<HKRoleInfoWindow>(HKUIDefine.WindowType.RoleInfoWindow, false);
        // The window opens on its role info tab with that view active.
        Assert.Same(window.menuItemRoleInfo, window.currTabItem);
        Assert.True(window.roleInfoView.gameObject.activeSelf);

        // Its rename button and its achievements tab.
        Click(window.roleInfoView.basePropertyUI.btnChangeName);
        Assert.True(Manager.IsOpen(HKUIDefine.WindowType.ChangeNameWindow));
        Manager.CloseWindow(HKUIDefine.WindowType.ChangeNameWindow);
        Click(window.menuItemAchieve);
        Assert.True(window.achieveView.gameObject.activeSelf);
        Assert.False(window.roleInfoView.gameObject.activeSelf);
        Manager.CloseWindow(HKUIDefine.WindowType.RoleInfoWindow);
    }

    [Fact]
    public void TheBagAndTheGrowthModulesOfTheMenusOpenTheirWindows()
    {
        InCity();
        MenuClick(Menu.btnBag);
        Assert.True(Manager.IsOpen(HKUIDefine.WindowType.BagWindow));
        Manager.CloseWindow(HKUIDefine.WindowType.BagWindow);

        // The Other menu's bloodline, crown and furnace buttons.
        var others = new[]
        {
            (HKUIDefine.WindowType.XuetongWindow, (System.Func<HKUIMenuWindowOtherTip, HKMenuButtonControl>)(o => o.xuetongBtn)),
            (HKUIDefine.WindowType.FaguanWindow, o => o.faguanBtn),
            (HKUIDefine.WindowType.RongLuWindow, o => o.RongluBtn),
        };
        // The Other tip is closed at the end of each pass, so each pass reopens it from the menu
        // before pressing one of its buttons; on failure the assert message names the module and
        // the window.
        foreach (var m in others)
        {
            MenuClick(Menu.otherBtn);
            HKUIMenuWindowOtherTip other = Manager.GetWindow<HKUIMenuWindowOtherTip>(HKUIDefine.WindowType.MenuWindowOtherTip, false);
            Assert.True(Manager.IsOpen(HKUIDefine.WindowType.MenuWindowOtherTip));
            MenuClick(m.Item2(other));
            Assert.True(Manager.IsOpen(m.Item1), m.Item2(other).moduleType + " opens " + m.Item1);
            Manager.CloseWindow(m.Item1);
            Manager.CloseWindow(HKUIDefine.WindowType.MenuWindowOtherTip);
        }

        // Modules no menu button of their own names: the equip window's, and the recruit and
        // level-up modules, which open what the code opens for them: the mercenary altar and the
        // mercenary window.
        var modules = new[]
        {
            (HKModuleDefine.moduleType.EquipDress, HKUIDefine.WindowType.EquipWindow),
            (HKModuleDefine.moduleType.NormalZhaoMu, HKUIDefine.WindowType.DestinyWindow),
            (HKModuleDefine.moduleType.MercenUpLevel, HKUIDefine.WindowType.MercenWindow),
        };
        foreach (var m in modules)
        {
            MenuClick(m.Item1);
            Assert.True(Manager.IsOpen(m.Item2), m.Item1 + " opens " + m.Item2);
            Manager.CloseWindow(m.Item2);
        }
    }

    [Fact]
    public void TheForgeOpensOnItsStarUpTabAndATabShowsItsView()
    {
        InCity();
        MenuClick(Menu.btnDuanzao);
        HKForgeWindow forge = Manager.GetWindow<HKForgeWindow>(HKUIDefine.WindowType.ForgeWindow, false);
        Assert.True(Manager.IsOpen(HKUIDefine.WindowType.ForgeWindow));
        // The forge starts on its star-up tab, whose view is a separate window parented under
        // forge.tabParent.
        Assert.Same(forge.menuItemShengXing, forge.currTabItem);
        Assert.True(Manager.IsOpen(HKUIDefine.WindowType.Forge_Shengxing));
        Assert.Same(forge.tabParent, Manager.GetWindow<HKShengXing>(HKUIDefine.WindowType.Forge_Shengxing, false).transform.parent);

        // Switching to inlay closes the star-up view window rather than leaving it open.
        Click(forge.menuItemInlay);
        Assert.True(Manager.IsOpen(HKUIDefine.WindowType.Forge_Inlay));
        Assert.False(Manager.IsOpen(HKUIDefine.WindowType.Forge_Shengxing));

        // Closing the forge closes its open tab window with it.
        Manager.CloseWindow(HKUIDefine.WindowType.ForgeWindow);
        Assert.False(Manager.IsOpen(HKUIDefine.WindowType.Forge_Inlay));

        // The gem inlay module opens it on its inlay tab.
        MenuClick(HKModuleDefine.moduleType.Forge_Inlay);
        // forge, taken before the close, still refers to the window the module reopens, so the
        // window object is reused; the module selects the inlay tab directly.
        Assert.Same(forge.menuItemInlay, forge.currTabItem);
        Assert.True(Manager.IsOpen(HKUIDefine.WindowType.Forge_Inlay));
        Assert.False(Manager.IsOpen(HKUIDefine.WindowType.Forge_Shengxing));
        Manager.CloseWindow(HKUIDefine.WindowType.ForgeWindow);
    }

    [Fact]
    public void ALockedModulesClickShowsWhatUnlocksIt()
    {
        InCity();
        MenuClick(HKModuleDefine.moduleType.SZCZ_ZhanQi);
        Assert.True(Manager.IsOpen(HKUIDefine.WindowType.ModuleLockTipWindow));
        HKModuleLockTipWindow tip = Manager.GetWindow<HKModuleLockTipWindow>(HKUIDefine.WindowType.ModuleLockTipWindow, false);
        // The texts use NGUI colour tags, where a bracketed hex code starts a colour and [-] ends
        // it; the 90 and War Banner come from the model_open row.
        Assert.Equal("[7eadb8]Reach Lv. [77e8ef]90[-] to unlock [c7e8ef]War Banner[-] function[-]", tip.tipLabel.text);
        Assert.Equal("[7eadb8]Raise the banner[-]", tip.descLabel.text);
        // Clicking the background mask dismisses the tip.
        UICamera.Notify(tip.mask_bg.gameObject, "OnClick", null);
        Assert.False(Manager.IsOpen(HKUIDefine.WindowType.ModuleLockTipWindow));
    }

    [Fact]
    public void ADeityWeaponIsBoughtFromItsWindowAndWornThere()
    {
        HKHeroL hero = InCity();
        Link.Clear();
        MenuClick(Menu.btnDeityWeapon);
        DeityWeaponWindow window = Manager.GetWindow<DeityWeaponWindow>(HKUIDefine.WindowType.DeityWeaponWindow, false);
        Assert.True(Manager.IsOpen(HKUIDefine.WindowType.DeityWeaponWindow));
        // Opening the window must have sent both 106101 and 106103.
        Link.Expect(106101);
        Link.Expect(106103);

        // None owned; the spear on offer, an hour left, 30 recharged.
        Link.Send(106111, (byte)0, SpearWeapon, 3600000L, 30.0f);
        Assert.Equal("Sun Spear", window.offerNameLabel.text);
        Assert.Equal("30", window.storageLabel.text);
        Assert.True(window.buyBtn.gameObject.activeSelf);

        Click(window.buyBtn);
        // Buying sends the weapon row id, 503, not the item id.
        Assert.Equal(SpearWeapon, Link.Expect(106105).ReadInt());
        // The server activates the bought weapon: it is owned, and the window shows it.
        Link.Send(106113, SpearWeapon, 7200000L);
        Assert.True(Manager.IsOpen(HKUIDefine.WindowType.DeityWeaponWindow));
        Assert.False(window.buyBtn.gameObject.activeSelf);
        // Single: exactly one row is active, the bought spear, at level 1.
        DeityWeaponItem row = window.weaponGrid.GetComponentsInChildren<DeityWeaponItem>().Single(r => r.gameObject.activeSelf);
        Assert.Equal("Sun Spear", row.nameLabel.text);
        Assert.Equal("Lv.1", row.levelLabel.text);

        Click(row.wearBtn);
        Link.Request wear = Link.Expect(106112);
        Assert.Equal(SpearWeapon, wear.ReadInt());
        Assert.Equal(1, wear.ReadByte());
        // The reply names the hero by id, after which the hero's DeityWeapon holds SpearModel, the
        // weapon row's item_model_id, not the weapon id.
        Link.Send(106112, hero.Data.id, SpearWeapon, (byte)1);
        Assert.Equal(SpearModel, hero.Data.DeityWeapon);
        // The row's state then reads the Tip2 text in red.
        Assert.Equal(HKI18NDefine.Deity_Weapon_Tip2.ToRedColor(), row.stateLabel.text);

        Click(row.upgradeBtn);
        Link.Request upgrade = Link.Expect(106115);
        Assert.Equal(SpearWeapon, upgrade.ReadInt());
        Assert.Equal(1, upgrade.ReadByte());
        // The short 2 in the reply is the new level shown on the row.
        Link.Send(106115, SpearWeapon, (short)2);
        Assert.Equal("Lv.2", row.levelLabel.text);
        Manager.CloseWindow(HKUIDefine.WindowType.DeityWeaponWindow);
    }

    [Fact]
    public void AWornPieceIsTakenOffFromItsTipsInTheEquipWindow()
    {
        InCity();
        // The sword arrives with a final byte of 1, which puts it among the worn items the role
        // window checks.
        Link.Send(100714, (short)1, ItemRows.Sword, 1, (byte)1);
        // Shown from the role info window, the worn sword's tips have no take-off button.
        MenuClick(HKModuleDefine.moduleType.cityHeadIco);
        HKRoleInfoWindow role = Manager.GetWindow<HKRoleInfoWindow>(HKUIDefine.WindowType.RoleInfoWindow, false);
        Click(role.roleInfoView.wuqi);
        HKEquipItemTipsWindow roleTips = Manager.GetWindow<HKEquipItemTipsWindow>(HKUIDefine.WindowType.EquipItemTipsWindow, false);
        Assert.True(Manager.IsOpen(HKUIDefine.WindowType.EquipItemTipsWindow));
        // The tips hold the very item object the role item manager lists as worn.
        Assert.Same(HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetItemsInBody().Single(), roleTips.itemDataL);
        Assert.DoesNotContain(roleTips.buttonsGrid.GetComponentsInChildren<UIButton>(), b => b.gameObject.activeSelf);
        Manager.CloseWindow(HKUIDefine.WindowType.EquipItemTipsWindow);
        Manager.CloseWindow(HKUIDefine.WindowType.RoleInfoWindow);

        MenuClick(HKModuleDefine.moduleType.EquipDress);
        HKEquipWindow equip = Manager.GetWindow<HKEquipWindow>(HKUIDefine.WindowType.EquipWindow, false);
        Assert.True(Manager.IsOpen(HKUIDefine.WindowType.EquipWindow));

        Click(equip.wuqi);
        HKEquipItemTipsWindow tips = Manager.GetWindow<HKEquipItemTipsWindow>(HKUIDefine.WindowType.EquipItemTipsWindow, false);
        Assert.True(Manager.IsOpen(HKUIDefine.WindowType.EquipItemTipsWindow));
        List<UIButton> buttons = tips.buttonsGrid.GetComponentsInChildren<UIButton>().Where(b => b.gameObject.activeSelf).ToList();
        // From the equip window the same sword's tips offer exactly one button, Take off.
        Assert.Equal(new[] { "Take off" }, buttons.Select(b => b.GetComponentInChildren<UILabel>().text));

        Link.Clear();
        Click(buttons[0]);
        HKCommonDialogWindow dialog = Manager.GetWindow<HKCommonDialogWindow>(HKUIDefine.WindowType.CommonDialogWindow, false);
        Assert.True(Manager.IsOpen(HKUIDefine.WindowType.CommonDialogWindow));
        // Taking off asks for confirmation first; the confirm sends 100710 with the sword's id.
        Click(dialog.confirmBtn);
        Assert.Equal(ItemRows.Sword, Link.Expect(HKMSGCODEDEFINE.HKITEM_100710_REQ_UPDATE_POSITION_ITEM).ReadInt());
        // The reply's 0 byte moves the sword out of the worn items.
        Link.Send(100710, (short)1, ItemRows.Sword, 1, (byte)0);
        Assert.Empty(HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetItemsInBody());
        Manager.CloseWindow(HKUIDefine.WindowType.EquipWindow);
    }

    [Fact]
    public void AMercenarysHaloWindowShowsThatMercenary()
    {
        InCity();
        HKMercenNetData netData = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance();
        HKUIMercenWindowManager window = Manager.OpenWindow<HKUIMercenWindowManager>(HKUIDefine.WindowType.MercenWindow);
        // The Ranger, level 3 and resonating at 3, with the Dawn halo at level 1.
        Link.Send(101201, (short)1, 9, Ranger, true, 0, 3, 0, 3, DawnHalo, 1, 0, 0, 0, 0, 100, 20, 10, 0, 0, 0, 0, 500, (short)0);
        // The list's data models include the Ranger, marked as owned once the reply arrives.
        List<object> data = window.mercensList.m_wrap.GetDataList();
        HKUIMercensListItemModel ranger = data.Cast<HKUIMercensListItemModel>().Single(d => d.mercenData.mercen_id == Ranger);
        Assert.True(ranger.IsGet);
        HKUIMercensListItem row = window.mercensList.m_wrap.getItemList().OfType<HKUIMercensListItem>().Single(r => r.currModel == ranger);
        // Clicking the row drawn for that model selects it in HKMercenNetData.
        Click(row);
        Assert.Same(ranger, netData.currMercensListItemData);

        // The halo sprite opens the halo window for the selected mercenary, named from the
        // mercen_halo row.
        UICamera.Notify(window.mercen3dModelUI.spriteHalo.gameObject, "OnClick", null);
        Assert.True(Manager.IsOpen(HKUIDefine.WindowType.MercenHaloWindow));
        HKUIMercenHaloUI halo = Manager.GetWindow<HKUIMercenHaloUI>(HKUIDefine.WindowType.MercenHaloWindow, false);
        Assert.Equal("Aura of Dawn", halo.labelHaloName.text);
        Manager.CloseWindow(HKUIDefine.WindowType.MercenHaloWindow);
        Manager.CloseWindow(HKUIDefine.WindowType.MercenWindow);
        // HKMercenNetData is a singleton, so the mercenary with id 9 added by the reply is removed
        // to keep it out of later tests.
        netData.m_mercenNetData.RemoveAll(m => m.id == 9);
    }

    [Fact]
    public void AUniversalFragmentsUseLetsThePlayerChooseItsReward()
    {
        InCity();
        // A fragment comes into the bag: it is offered for use.
        Link.Send(100715, (short)1, Fragment, 1, (byte)0);
        HKUIItemQuickTipWindow offer = Manager.GetWindow<HKUIItemQuickTipWindow>(HKUIDefine.WindowType.ItemQuickTipWindow, false);
        Assert.True(Manager.IsOpen(HKUIDefine.WindowType.ItemQuickTipWindow));
        // Accepting the offer opens the choice window once two frames have run.
        Click(offer.equipBtn);
        Link.Frames(2);

        HKUIItemUniversalFragmentsWindow choose = Manager.GetWindow<HKUIItemUniversalFragmentsWindow>(HKUIDefine.WindowType.ItemUniversalFragmentsWindow, false);
        Assert.True(Manager.IsOpen(HKUIDefine.WindowType.ItemUniversalFragmentsWindow));
        Assert.Equal("Universal Fragment", choose.l_itemTitle.text);
        List<HKDarkTowerFloorRewardItem> rewards = choose.item_grid.GetComponentsInChildren<HKDarkTowerFloorRewardItem>().Where(r => r.gameObject.activeSelf).ToList();
        // The rewards appear in kind_param order, Potion then Ore.
        Assert.Equal(new[] { ItemRows.Potion, ItemRows.Ore }, rewards.Select(r => r.rewardItem.itemId));

        Link.Clear();
        // The second reward is chosen before Select; the use request then carries the fragment id
        // and a byte of 1, and the choice window closes.
        UICamera.Notify(rewards[1].gameObject, "OnClick", null);
        Click(choose.b_select);
        Link.Request use = Link.Expect(100520);
        Assert.Equal(Fragment, use.ReadInt());
        Assert.Equal(1, use.ReadByte());
        Assert.False(Manager.IsOpen(HKUIDefine.WindowType.ItemUniversalFragmentsWindow));
        // A count of 0 takes the fragment back out of the bag, so later tests do not start with
        // it.
        Link.Send(100715, (short)1, Fragment, 0, (byte)0);
    }
}
