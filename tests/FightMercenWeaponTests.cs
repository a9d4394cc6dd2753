using System.Linq;
using Microsoft.Data.Sqlite;
using UnityEngine;
using Xunit;

// The fighting mercenary (the fight button's reply 101206, the ladder and world boss fights that
// place it; there it stays up, is on the hero's side with a head bar, and follows him), the deity
// weapon's wear on the role info's owned tab (106104, and 106112's list), and the bag timers of an
// item that arrives after them.
[Collection("data")]
public class FightMercenWeaponTests
{
    private const int Lancer = 6541;
    private const int LancerHalo = 77;
    private const int MyLancer = 54;
    // The rival's skill in the ladder fight.
    private const int Jab = 9541;
    // The deity shop's two rows (type 1) and their items are HeroStateItemsCurrencyTests': their
    // list is the hero's whole deity shop, so these weapons are theirs, worn by their items' looks
    // (the role info marks the worn row by the hero's weapon look against the row's item).
    private const int LanceShop = 4811, GlaiveShop = 4812, Lance = 4803, Glaive = 4804;
    private const int LanceWeapon = 5481, GlaiveWeapon = 5482;
    // Items with timers: a cycle-limited one (3 uses in 7 days), another, and one with a 2-hour
    // cooldown after it is got.
    private const int SandGlass = 5491, WaterClock = 5492, Sundial = 5493;
    // A visor the hero wears and greaves another player wears, their parts in a model the test gives.
    private const int Visor = 5494, Greaves = 5495;

    /// <summary>The table rows these tests read, put in the data file with the others.</summary>
    public static void AddRows(SqliteConnection c)
    {
        JoinRows.Row(c, "mercen_halo", "halo_id", LancerHalo, "halo_level", 1, "halo_name_i18n", "Aura of Spears", "icon", "halo_77");
        JoinRows.Row(c, "mercen_model", "mercen_id", Lancer, "grade", 0, "mercen_name_i18n", "Lancer", "chip_num", 10, "avatarid", "M_Lancer", "mercen_audio", "", "halo", LancerHalo);
        JoinRows.Row(c, "skill", "id", Jab, "skill_name_i18n", "Jab", "spell_type", "0", "spell_attack_distance", 2, "cool_time", 4);
        JoinRows.Row(c, "weapon", "id", LanceWeapon, "item_id", Lance, "item_model_id", Lance);
        JoinRows.Row(c, "weapon", "id", GlaiveWeapon, "item_id", Glaive, "item_model_id", Glaive);
        JoinRows.Row(c, "item_model", "id", SandGlass, "name_i18n", "Sand Glass", "grade", 1, "kind", 1, "use_cycle_limit", 7, "use_cycle_count_limit", 3);
        JoinRows.Row(c, "item_model", "id", WaterClock, "name_i18n", "Water Clock", "grade", 1, "kind", 1, "use_cycle_limit", 7, "use_cycle_count_limit", 3);
        JoinRows.Row(c, "item_model", "id", Sundial, "name_i18n", "Sundial", "grade", 1, "kind", 1, "long_after_limit", 2);
        JoinRows.Row(c, "item_model", "id", Visor, "name_i18n", "Visor", "kind", 10, "equipment_position", (int)HKItemDefine.装备部位.头盔,
            "occupation_limit", 0, "step", 1, "grade", 2, "avatar", "FW_Gear/Visor01");
        JoinRows.Row(c, "item_model", "id", Greaves, "name_i18n", "Greaves", "kind", 10, "equipment_position", (int)HKItemDefine.装备部位.腿甲,
            "occupation_limit", 0, "step", 1, "grade", 2, "avatar", "FW_Gear/Greaves01");
    }

    private static HKUIManager Ui
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    private static HKMenuWindow Menu
    {
        get { return Ui.GetWindow<HKMenuWindow>(HKUIDefine.WindowType.MenuWindow); }
    }

    private static HKHeroL Hero
    {
        get { return HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero; }
    }

    private static void Click(Component _button)
    {
        UICamera.Notify(_button.gameObject, "OnClick", null);
        Link.Frames(2);
    }

    /// <summary>
    /// The server's roster: the Lancer, owned (as 101201 carries a mercenary: id, kind, unread, star,
    /// resonance and its exp, level, halo and its level, loyalty, exps, seven stats, power, no spells).
    /// </summary>
    private static void SendRoster()
    {
        HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_mercenNetData.Clear();
        Link.Send(101201, (short)1, MyLancer, Lancer, false, 0, 0, 0, 5, LancerHalo, 1, 0, 0, 0, 0, 800, 40, 20, 0, 0, 0, 0, 600, (short)0);
    }

    private static HKMercenL FightingMercen()
    {
        return Hero.mercenLs.Values.OfType<HKMercenL>().SingleOrDefault(m => m.serverID == MyLancer);
    }

    [Fact]
    public void TheFightButtonsReplyMakesTheMercenaryTheFightingOneWhichALadderFightPlacesBesideTheHero()
    {
        RunningGame.InCity();
        Link.Clear();
        string thrown = ReturningPlayerTests.Exceptions(() =>
        {
            SendRoster();
            Click(Menu.btnMercen);
            HKUIMercenWindowManager window = Ui.GetWindow<HKUIMercenWindowManager>(HKUIDefine.WindowType.MercenWindow);
            Click(window.mercensList.m_wrap.getItemList().OfType<HKUIMercensListItem>().Single(r => r.currModel.mercenData.mercen_id == Lancer));
            HKUIMercen3dModelUI model = window.mercen3dModelUI;
            Assert.True(model.btnFigth.gameObject.activeSelf);
            Click(model.btnFigth);
            Assert.Equal(MyLancer, Link.Expect(101206).ReadInt());
            Link.Send(101206, MyLancer);
            Assert.False(model.btnFigth.gameObject.activeSelf);
            Assert.True(model.btnFighting.gameObject.activeSelf);
            Ui.CloseWindow(HKUIDefine.WindowType.MercenWindow);
        });
        Assert.Equal(string.Empty, thrown);

        try
        {
            // A ladder fight: the exploration hub's Ladder card, the list and a fight button.
            Link.SendHeroProperties(HKPropertyType.血量, 1000L, HKPropertyType.当前血量, 1000L);
            Click(Menu.btnTanXian);
            HKMiJingTanXianWindow hub = Ui.GetWindow<HKMiJingTanXianWindow>(HKUIDefine.WindowType.TanXianWindow);
            Click(hub.elementList[hub.elementModuleList.IndexOf(HKModuleDefine.moduleType.Ladder)].transform);
            HKLadderWindow ladder = Ui.GetWindow<HKLadderWindow>(HKUIDefine.WindowType.LadderWindow);
            Link.Expect(102702);
            long power = Hero.Data.power;
            Link.Send(102702, 4, 12, 9, (byte)3, 3, true, 0, (short)1,
                11, false, 502, "Dag", (byte)1, (short)34, "", "", 0, 0, 0, (byte)0, power, 0, 0, (byte)0, "");
            Click(ladder.rankingList[0].fightBtn);
            Link.Expect(102707);
            Link.Send(102707, 502, "Dag", (byte)1, (short)34, "", "", 0, 0, 0, (byte)0, power, 0, 0, (byte)0, "",
                2400L, Jab.ToString(), 120, 60, 5, 3, 2, 1, 2);
            RunningGame.Until(() => GameCoreLib.Main.currentSceneName == "HKScene_PveTianTi" && Ui.IsOpen(HKUIDefine.WindowType.LadderSceneUIWindow), "the ladder fight loads");
            HKMercenL mercen = FightingMercen();
            Assert.NotNull(mercen);
            Assert.Equal(800L, mercen.Data.hp_max);
            Assert.True(Vector3.Distance(Hero.HKTransform.position, mercen.HKTransform.position) <= 1.01f, "the mercenary stands beside the hero");
            Assert.Equal(HKSpriteDefine.HKSpritePower.Friendly, mercen.power);
            // The fight starts (102709), which runs the monsters' AI again for later scenes.
            Link.Expect(102709, 300);
            Link.Send(102709);
        }
        finally
        {
            SceneFightTests.BackToCity();
            // The server's answer that no mercenary fights.
            Link.Send(101206, 0);
        }
    }

    [Fact]
    public void TheFightingMercenaryEntersTheWorldBossSceneWithTheHeroAndTheServerIsToldOfIt()
    {
        RunningGame.InCity();
        SendRoster();
        Link.Send(101206, MyLancer);
        Link.Clear();
        Link.SendHeroProperties(HKPropertyType.血量, 1000L, HKPropertyType.当前血量, 1000L);
        Link.Send(107305, (byte)1, 600, (byte)1);
        Link.Send(107306, 1, (byte)1);
        try
        {
            RunningGame.Until(() => GameCoreLib.Main.currentSceneName == "HKScene_WorldBoss02" && Ui.IsOpen(HKUIDefine.WindowType.FightButton), "the hero is in the world boss scene");
            HKMercenL mercen = FightingMercen();
            Assert.NotNull(mercen);
            Assert.Equal(MyLancer.ToString(), mercen.LocalId);
            Assert.True(Vector3.Distance(Hero.HKTransform.position, mercen.HKTransform.position) <= 3f, "the mercenary stands beside the hero");
            Assert.NotNull(mercen.Behavior);
            Assert.Equal(MyLancer, Link.Expect(101213).ReadInt());

            // On the hero's side, with a head bar drawn for it, and still at the height it
            // was placed at (0.1 above the hero) 120 frames later: the scenes carry no ground.
            Assert.Equal(HKSpriteDefine.HKSpritePower.Friendly, mercen.power);
            Assert.True(HKSpriteManager.IsMatchPower(Hero, mercen, HKSpriteDefine.HKSpritePower.Friendly));
            Assert.Same(mercen, mercen.ui.XueTiao.data);
            Assert.Equal("DC_UI_Com_HP_Green", mercen.ui.XueTiao.Blood.spriteName);
            float placed = Hero.HKTransform.position.y + 0.1f;
            Link.Frames(120);
            Assert.Equal(placed, mercen.HKTransform.position.y, 3);
            // It follows him (HKMercenFollowPlayer): 10 units away it faces him and runs, where it is;
            Hero.HKTransform.position = mercen.HKTransform.position + new Vector3(10, 0, 0);
            Link.Frames(3);
            Vector3 facing = mercen.HKTransform.forward, toHero = Hero.HKTransform.position - mercen.HKTransform.position;
            facing.y = toHero.y = 0;
            Assert.True(Vector3.Angle(facing, toHero) < 5f, "it faces the hero");
            Assert.True(mercen.IsRun());
            Assert.True(toHero.magnitude > 9f, "it is not put back nearer than 20");
            // 25 units away it is put back beside him, and there it idles.
            Hero.HKTransform.position = mercen.HKTransform.position + new Vector3(0, 0, 25);
            Link.Frames(3);
            Assert.True(Vector3.Distance(Hero.HKTransform.position, mercen.HKTransform.position) <= 2.5f, "the mercenary is put back beside the hero");
            Assert.True(mercen.IsIdle());
        }
        finally
        {
            SceneFightTests.BackToCity();
            Link.Send(101206, 0);
        }
        // With none fighting, the hero enters alone.
        Link.Send(107306, 1, (byte)1);
        try
        {
            RunningGame.Until(() => GameCoreLib.Main.currentSceneName == "HKScene_WorldBoss02" && Ui.IsOpen(HKUIDefine.WindowType.FightButton), "the hero is in the world boss scene");
            Assert.Null(FightingMercen());
            Assert.False(Link.Sent(101213));
        }
        finally
        {
            SceneFightTests.BackToCity();
        }
    }

    private static HKUIRoleInfoViewData RoleInfoData
    {
        get { return HKSingletonInst<HKUIRoleInfoViewData>.GetInstance(); }
    }

    private static HKUIShenBingShopItem DeityRow(HKRoleInfoWindow _role, int _shopId)
    {
        return _role.roleInfoView.g_ShenBingGrid.GetComponentsInChildren<HKUIShenBingShopItem>().Single(r => r.ShopId == _shopId);
    }

    [Fact]
    public void AnOwnedTabWearAndAWearFromTheServerMoveTheWornMarkOnTheOwnedTab()
    {
        RunningGame.InCity();
        Link.Clear();
        HKRoleInfoWindow role = null;
        string thrown = ReturningPlayerTests.Exceptions(() =>
        {
            // The deity weapons owned: the lance worn, the glaive not.
            Click(Menu.btnDeityWeapon);
            Link.Expect(106101);
            Link.Send(106101, (byte)2, LanceShop, 1, GlaiveShop, 0);
            Ui.CloseWindow(HKUIDefine.WindowType.DeityWeaponWindow);
            Click(Ui.GetWindow<HKHeroInfoWindow>(HKUIDefine.WindowType.MainHeroInfo).m_playerIconButton.transform);
            role = Ui.GetWindow<HKRoleInfoWindow>(HKUIDefine.WindowType.RoleInfoWindow);
            Click(role.roleInfoView.b_shenBingBtn_has);
            Assert.Equal(HKI18NDefine.Deity_Weapon_Tip2.ToRedColor(), DeityRow(role, LanceShop).l_EquipState.text);
            Assert.Equal(HKI18NDefine.Deity_Weapon_Tip1.ToGreenColor(), DeityRow(role, GlaiveShop).l_EquipState.text);

            // The glaive's equip button asks to wear it; the reply makes it the worn one.
            Link.Clear();
            Click(DeityRow(role, GlaiveShop).b_IsEquip);
            Link.Request wear = Link.Expect(106104);
            Assert.Equal(GlaiveShop, wear.ReadInt());
            Assert.Equal(1, wear.ReadByte());
            Link.Send(106104, GlaiveShop, (byte)1);
            Assert.Equal(1, RoleInfoData.GetShenBingHasVaule(GlaiveShop));
            Assert.Equal(0, RoleInfoData.GetShenBingHasVaule(LanceShop));
            Click(role.roleInfoView.b_shenBingBtn_has);
            Assert.Equal(HKI18NDefine.Deity_Weapon_Tip2.ToRedColor(), DeityRow(role, GlaiveShop).l_EquipState.text);
            Assert.Equal(HKI18NDefine.Deity_Weapon_Tip1.ToGreenColor(), DeityRow(role, LanceShop).l_EquipState.text);
            // Its button now takes it off.
            Link.Clear();
            Click(DeityRow(role, GlaiveShop).b_IsEquip);
            wear = Link.Expect(106104);
            Assert.Equal(GlaiveShop, wear.ReadInt());
            Assert.Equal(0, wear.ReadByte());

            // The lance worn from elsewhere (106112, the hero's wear as the server tells it): the
            // open owned tab marks it, and the list moves with it.
            Link.Send(106112, Hero.Data.id, LanceWeapon, (byte)1);
            Assert.Equal(Lance, Hero.Data.DeityWeapon);
            Assert.Equal(HKI18NDefine.Deity_Weapon_Tip2.ToRedColor(), DeityRow(role, LanceShop).l_EquipState.text);
            Assert.Equal(HKI18NDefine.Deity_Weapon_Tip1.ToGreenColor(), DeityRow(role, GlaiveShop).l_EquipState.text);
            Assert.Equal(1, RoleInfoData.GetShenBingHasVaule(LanceShop));
            Assert.Equal(0, RoleInfoData.GetShenBingHasVaule(GlaiveShop));
            Click(role.roleInfoView.b_shenBingBtn_has);
            Assert.Equal(HKI18NDefine.Deity_Weapon_Tip2.ToRedColor(), DeityRow(role, LanceShop).l_EquipState.text);
            Assert.Equal(HKI18NDefine.Deity_Weapon_Tip1.ToGreenColor(), DeityRow(role, GlaiveShop).l_EquipState.text);
            // Taken off (106112 with state 0): none worn.
            Link.Send(106112, Hero.Data.id, LanceWeapon, (byte)0);
            Assert.Equal(0, Hero.Data.DeityWeapon);
            Assert.Equal(0, RoleInfoData.GetShenBingHasVaule(LanceShop));
        });
        // The window keeps its tab when closed, and a reopen on the tab it shows doesn't redraw the
        // equip slots: it is left on another tab, so that the next open starts afresh.
        if (null != role)
        {
            Click(role.menuItemAchieve);
        }
        Ui.CloseWindow(HKUIDefine.WindowType.RoleInfoWindow);
        Assert.Equal(string.Empty, thrown);
    }

    // A part of a source model: a skinned mesh of one triangle with this corner.
    private static void Part(GameObject _source, string _name, Vector3 _corner)
    {
        GameObject part = new GameObject(_name);
        part.transform.parent = _source.transform;
        part.AddComponent<SkinnedMeshRenderer>().sharedMesh = new Mesh { vertices = new[] { Vector3.zero, Vector3.up, _corner }, triangles = new[] { 0, 1, 2 } };
    }

    [Fact]
    public void AnotherPlayersDeityWeaponWornAndExpiredKeepsThatPlayersOwnGearAndTheHerosWeapons()
    {
        RunningGame.InCity();
        HKSpriteManager sprites = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance();
        GameObject source = new GameObject("FW_Gear");
        Part(source, "Visor01", Vector3.forward);
        Part(source, "Greaves01", Vector3.back);
        source.SetActive(false);
        Resources.Provide("FW_Gear", source);
        // The hero wears the visor and owns a lance; the other player wears the greaves.
        Link.Send(100714, (short)1, Visor, 1, (byte)1);
        Link.Send(106111, (byte)1, LanceWeapon, (short)1, (byte)0, 3600000L, LanceWeapon, 3600000L, 0f);
        HKPlayerL other = sprites.AddPlayerEnterMap(new HKSpriteData { id = 9311, occupation = Hero.Data.occupation, avatarid = Greaves.ToString(), fashion = "" },
            new Vector3(5, 0, 0), false, false, "9311");
        try
        {
            // The other player puts on a lance, then it expires: he is dressed in his own greaves.
            Link.Send(106112, 9311, LanceWeapon, (byte)1);
            Assert.Equal(Lance, other.Data.DeityWeapon);
            Assert.Equal(new[] { Vector3.zero, Vector3.up, Vector3.back }, other.GetComponent<SkinnedMeshRenderer>().sharedMesh.vertices);
            other.GetComponent<SkinnedMeshRenderer>().sharedMesh = null;
            Link.Send(106114, 9311, LanceWeapon);
            Assert.Equal(0, other.Data.DeityWeapon);
            Assert.Equal(new[] { Vector3.zero, Vector3.up, Vector3.back }, other.GetComponent<SkinnedMeshRenderer>().sharedMesh.vertices);
            // The hero's own lance stays his.
            Assert.True(HKSingletonInst<HKShenBingManager>.GetInstance().ShenBingHasDic.ContainsKey(LanceWeapon));
        }
        finally
        {
            sprites.RemoveSpriteL(other, true);
            Link.Send(100715, (short)1, Visor, 0, (byte)0);
            Link.Send(106111, (byte)0, 0, 0L, 0f);
        }
    }

    [Fact]
    public void AnItemsCycleUsesThatCameBeforeItAreAppliedWhenItArrivesAndANewItemStartsItsTimers()
    {
        RunningGame.InCity();
        HKRoleItemManager items = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance();
        HKCycleItemUseDataManager cycles = HKSingletonMonoBehaviour<HKCycleItemUseDataManager>.GetInstance();
        string thrown = ReturningPlayerTests.Exceptions(() =>
        {
            // Two of three uses, five days left, told before the sand glass is in the bag.
            Link.Send(100717, SandGlass, 2, 5);
            Assert.Null(items.GetBagItemByModelId(SandGlass));
            Link.Send(100715, (short)3, SandGlass, 1, (byte)0, WaterClock, 1, (byte)0, Sundial, 1, (byte)0);
            HKItemDataL glass = items.GetBagItemByModelId(SandGlass);
            Assert.Equal(2, glass.CycleItemUsedTime);
            Assert.Equal(5, glass.CycleLasstDays);
            Assert.False(glass.IsCode);
            // Nothing told of the water clock: a fresh cycle, no uses, its seven days.
            HKItemDataL clock = items.GetBagItemByModelId(WaterClock);
            Assert.Equal(0, clock.CycleItemUsedTime);
            Assert.Equal(7, clock.CycleLasstDays);
            // The sundial's cooldown of two hours starts as it is got.
            HKItemDataL sundial = items.GetBagItemByModelId(Sundial);
            Assert.True(sundial.IsCode);
            Assert.Equal(2L * 3600, sundial.LongAfterSeconds);
            Assert.True(sundial.GetCDState());

            // More of an item already held is no new entry: its uses stay the server's.
            Link.Send(100717, SandGlass, 3, 5);
            Link.Send(100715, (short)1, SandGlass, 2, (byte)0);
            Assert.Equal(3, items.GetBagItemByModelId(SandGlass).CycleItemUsedTime);
            Assert.True(items.GetBagItemByModelId(SandGlass).IsCode);
        });
        Link.Send(100715, (short)3, SandGlass, 0, (byte)0, WaterClock, 0, (byte)0, Sundial, 0, (byte)0);
        cycles.cycleItemTimeCacheDic.Remove(SandGlass);
        Ui.CloseWindow(HKUIDefine.WindowType.ItemQuickTipWindow);
        Ui.CloseWindow(HKUIDefine.WindowType.AddItemAnimation_Window);
        Assert.Equal(string.Empty, thrown);
    }
}
