using System.Linq;
using Microsoft.Data.Sqlite;
using UnityEngine;
using Xunit;

// The mercenary resonance tab and its cap from the tables, the
// MercenSkillUpgrade jump to the mercenary window's tab, and the forms window with the
// hero's six forms, each reached as a player reaches it.
[Collection("data")]
public class MercenFormsTests
{
    private const int Scout = 621;
    private const int Guard = 622;
    private const int Halo = 73;

    private static HKUIManager Ui
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    private static HKMenuWindow Menu
    {
        get { return Ui.GetWindow<HKMenuWindow>(HKUIDefine.WindowType.MenuWindow); }
    }

    /// <summary>
    /// Two mercenaries with their halo and a bond set of both; the three resonance gems (the window's
    /// items 3201-3203); resonance levels 0 and 2 (level 1 is EntriesGrowthTests'), so 2 is the
    /// highest; Fire's level 1 (the other forms' are GrowthRows').
    /// </summary>
    public static void AddRows(SqliteConnection c)
    {
        JoinRows.Row(c, "mercen_halo", "halo_id", Halo, "halo_level", 1, "halo_name_i18n", "Aura of Dust", "icon", "halo_73");
        JoinRows.Row(c, "mercen_model", "mercen_id", Scout, "grade", 0, "mercen_name_i18n", "Scout", "halo", Halo, "avatarid", "M_Scout", "mercen_audio", "", "chip_num", 10);
        JoinRows.Row(c, "mercen_model", "mercen_id", Guard, "grade", 0, "mercen_name_i18n", "Guard", "halo", Halo, "avatarid", "M_Guard", "mercen_audio", "", "chip_num", 10);
        JoinRows.Row(c, "mercen_group", "id", 1, "star", 0, "mercen_model_ids", Scout + "&" + Guard, "group_name_i18n", "Old Comrades");
        string[] gems = { "Holy Dust", "Holy Scale", "Arcane Ring" };
        for (int i = 0; i < gems.Length; i++)
        {
            JoinRows.Row(c, "item_model", "id", 3201 + i, "name_i18n", gems[i], "grade", 1);
        }
        JoinRows.Row(c, "mercen_resonance", "id", 0, "next_level_exp", 120, "resonance_percent", 0);
        JoinRows.Row(c, "mercen_resonance", "id", 2, "next_level_exp", 0, "resonance_percent", 10);
        JoinRows.Row(c, "turned_level", "id", 1001, "turned_type", 1, "turned_level", 1, "name_i18n", "Blaze#Lv.1", "need_item_id", 8111, "next_level_exp", 50);
    }

    private static void Click(Component _button)
    {
        UICamera.Notify(_button.gameObject, "OnClick", null);
        Link.Frames(2);
    }

    /// <summary>
    /// One mercenary as 101201 carries it: id, kind, unread, star, resonance and its exp, level,
    /// halo and its level, loyalty, exps, seven stats, power, no spells.
    /// </summary>
    private static object[] Mercen(int _id, int _mercenId, int _resonance, int _resonanceExp)
    {
        return new object[] { _id, _mercenId, true, 0, _resonance, _resonanceExp, 5, Halo, 1, 0, 0, 0, 0, 100, 20, 10, 0, 0, 0, 0, 500, (short)0 };
    }

    /// <summary>
    /// The server's roster of two: the Scout at resonance 0 (30 of 120), the Guard at 2 (the
    /// roster other tests left is dropped first, so these two head the list).
    /// </summary>
    private static void SendRoster()
    {
        HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_mercenNetData.Clear();
        Link.Send(101201, new object[] { (short)2 }.Concat(Mercen(41, Scout, 0, 30)).Concat(Mercen(42, Guard, 2, 0)).ToArray());
    }

    private static HKUIMercensListItem Row(HKUIMercenWindowManager _window, int _mercenId)
    {
        return _window.mercensList.m_wrap.getItemList().OfType<HKUIMercensListItem>().Single(r => r.currModel.mercenData.mercen_id == _mercenId);
    }

    [Fact]
    public void TheResonanceTabShowsAMercenarysLevelAndProgressAndMaxAtTheTablesHighestLevel()
    {
        RunningGame.InCity();
        string thrown = ReturningPlayerTests.Exceptions(() =>
        {
            SendRoster();
            Click(Menu.btnMercen);
            HKUIMercenWindowManager window = Ui.GetWindow<HKUIMercenWindowManager>(HKUIDefine.WindowType.MercenWindow);

            Click(Row(window, Scout));
            Click(window.menuItemResonance);
            Assert.True(Ui.IsOpen(HKUIDefine.WindowType.MercenResonanceWindow));
            HKUIMercenResonanceUI resonance = Ui.GetWindow<HKUIMercenResonanceUI>(HKUIDefine.WindowType.MercenResonanceWindow);
            Assert.Equal("Lv.0", resonance.labelCurrLv.text);
            Assert.Equal("30/120", resonance.labelProgress.text);
            Assert.Equal(0.25f, resonance.progress.value);
            Assert.Equal("Lv.1", resonance.labelNextLv.text);

            Click(window.menuItemDetail);
            Click(Row(window, Guard));
            Click(window.menuItemResonance);
            Assert.Equal("Lv.2", resonance.labelCurrLv.text);
            Assert.Equal(string.Empty, resonance.labelProgress.text);
            Assert.Contains("Max level", resonance.labelNextLv.text);
            Ui.CloseWindow(HKUIDefine.WindowType.MercenResonanceWindow);
            Ui.CloseWindow(HKUIDefine.WindowType.MercenWindow);
        });
        Assert.Equal(string.Empty, thrown);
    }

    [Fact]
    public void TheMercenSkillUpgradeJumpOpensTheMercenaryWindowOnItsTab()
    {
        RunningGame.InCity();
        string thrown = ReturningPlayerTests.Exceptions(() =>
        {
            SendRoster();
            HKEventSystem.getInstance().broadcastEvent(1019, HKModuleDefine.moduleType.MercenSkillUpgrade);
            Link.Frames(2);
            Assert.True(Ui.IsOpen(HKUIDefine.WindowType.MercenWindow));
            Assert.NotNull(HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().currMercensListItemData);
            // Tab 2, the bond tab: the selected mercenary's bond set.
            Assert.True(Ui.IsOpen(HKUIDefine.WindowType.MercenGroupWindow));
            Ui.CloseWindow(HKUIDefine.WindowType.MercenGroupWindow);
            Ui.CloseWindow(HKUIDefine.WindowType.MercenWindow);
        });
        Assert.Equal(string.Empty, thrown);
    }

    [Fact]
    public void WithOneFormFromTheServerTheFormsWindowShowsItOpenAndFiveClosed()
    {
        RunningGame.InCity();
        // The hero enters the city again: a new hero object, its forms as they start.
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName("HKScene_MainCity");
        RunningGame.UntilInCity("Ann");
        string thrown = ReturningPlayerTests.Exceptions(() =>
        {
            Link.Send(105002, (byte)HKSpriteDefine.HKPlayerState.Ice, 5001, 10);
            Click(Menu.btnShuangSheng);
            SoulWeakenWindow window = Ui.GetWindow<SoulWeakenWindow>(HKUIDefine.WindowType.TrunedWindowTemp);
            SoulWeakenMainBtnInfo[] buttons = window.g_ListBtns.GetChildList().Select(t => t.GetComponent<SoulWeakenMainBtnInfo>()).ToArray();
            Assert.Equal(new[] { HKSpriteDefine.HKPlayerState.Fire, HKSpriteDefine.HKPlayerState.Ice, HKSpriteDefine.HKPlayerState.Thunder,
                HKSpriteDefine.HKPlayerState.Light, HKSpriteDefine.HKPlayerState.Poison, HKSpriteDefine.HKPlayerState.Wind }, buttons.Select(b => b.curState));
            Assert.Equal(new[] { true, false, true, true, true, true }, buttons.Select(b => b.s_Lock.gameObject.activeSelf));
            // The first form, Fire, is selected: closed, it shows its info window.
            Assert.True(Ui.IsOpen(HKUIDefine.WindowType.SoulWeakenInfoWindow));
            Click(window.btn_CloseSelf);
            Assert.False(Ui.IsOpen(HKUIDefine.WindowType.TrunedWindowTemp));
        });
        Assert.Equal(string.Empty, thrown);
    }
}
