/*
 * Drives the running game from the city by pushing replies through Link and then checks the hero's
 * data, the singleton managers and the open windows. Each test begins with InCity, which also
 * empties Link's record of sent requests, so Link.Expect and Link.Sent only see requests made by
 * that test. Replies are field arrays whose order must match what the client reads. Properties
 * puts a short count ahead of the key/value pairs. AddRows supplies the rows the skill, title and
 * activity tests look up, so the ids 7401, 7402, 7501, 7502 and 8061 must stay in step with it.
 * Windows a test opens are closed at its end, so the next test in the "data" collection starts
 * without them.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The hero's state as the server gives it: the property replies (currencies, HP, VIP,
// peerage, skill points), the skills, the titles, the running activities, and the connection
// watch. Everything the jobs check comes from a reply sent through the game server stand-in.
[Collection("data")]
public class HeroStateTests
{
    /// <summary>
    /// The instance is looked up on every use instead of being cached, so each test reaches
    /// whatever UI manager the running game holds at that moment.
    /// </summary>
    private static HKUIManager Ui
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    /// <summary>
    /// This is the hero's data object that property replies write into; the asserts read HP,
    /// hp_max, gold, Diamond, BindDiamond and the PVP vigor fields from it.
    /// </summary>
    private static HKSpriteData Hero
    {
        get { return HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data; }
    }

    private static void InCity()
    {
        RunningGame.InCity();
        // Clearing after the city entry drops the requests the entry itself sent, so a later
        // Link.Sent that returns false means the test's own step sent nothing.
        Link.Clear();
    }

    private static void Click(Component button)
    {
        // Sends the same OnClick message the UI camera sends on a tap, so the button's handlers
        // run without a real pointer event.
        UICamera.Notify(button.gameObject, "OnClick", null);
    }

    /// <summary>
    /// Rows of the data file these tests read: a skill with its two levels, two titles, the Abyss
    /// activity.
    /// </summary>
    public static void AddRows(Microsoft.Data.Sqlite.SqliteConnection c)
    {
        // Skill 7401 has two plain levels. The skill test gives the hero level 1, so level 2 is
        // what its upgrade would reach, at a cost of 1 skill point and 100 of study_mondy.
        JoinRows.Row(c, "skill", "id", 7401, "skill_name_i18n", "Tide-Surge", "tips_i18n", "Waves", "cool_time", 3);
        JoinRows.Row(c, "skill_upgrade", "id", 7401, "level", 1, "skill_des_i18n", "A wave", "study_level", 1, "study_skill_point", 1, "study_mondy", 100);
        JoinRows.Row(c, "skill_upgrade", "id", 7401, "level", 2, "skill_des_i18n", "Two waves", "study_level", 1, "study_skill_point", 1, "study_mondy", 100);
        // A skill whose two levels each give a bonus (property 1, +10 then +20), and the percent mark
        // that a bonus's text may hold.
        JoinRows.Row(c, "translation_field", "id", 114, "translation_item", "百分比加成", "translation_item_i18n", "{percent}");
        JoinRows.Row(c, "skill", "id", 7402, "skill_name_i18n", "Stone-Skin", "tips_i18n", "Stone", "cool_time", 3);
        // The effect text uses a name#value form. The bonus test expects the label to end in "
        // +20", which comes from this skill's level 2 row.
        JoinRows.Row(c, "skill_upgrade", "id", 7402, "level", 1, "skill_des_i18n", "Hard", "effect_i18n", "Attack#10", "study_level", 1, "study_skill_point", 1, "study_mondy", 100, "add_pro_type", 1, "add_pro_value", 10);
        JoinRows.Row(c, "skill_upgrade", "id", 7402, "level", 2, "skill_des_i18n", "Harder", "effect_i18n", "Attack#20", "study_level", 1, "study_skill_point", 1, "study_mondy", 100, "add_pro_type", 1, "add_pro_value", 20);
        JoinRows.Row(c, "title_name_data", "id", 7501, "title_name_i18n", "Warden", "title_desc_i18n", "Guard the gate", "propertys", "", "property_precents", "");
        // Only Hunter sets title_type_speed, to 10, and the title test shows its progress against
        // that number as "4/10" and then "5/10".
        JoinRows.Row(c, "title_name_data", "id", 7502, "title_name_i18n", "Hunter", "title_desc_i18n", "Slay ten wolves", "propertys", "", "property_precents", "", "title_type_speed", 10, "title_speed_show", 1);
        // The Abyss activity row. Its id 8061 is the one the quick-join test reports as started.
        JoinRows.Row(c, "activity", "id", 8061, "name_i18n", "Abyss", "activity_model_id", 806, "time_des", "21:00");
    }

    // A property reply's fields: the count, then each key and its value.
    private static object[] Properties(params object[] keysAndValues)
    {
        // The count is a short holding the number of pairs. For the twelve arguments of the first
        // test it is 6, so the arguments must come in key/value pairs.
        List<object> fields = new List<object> { (short)(keysAndValues.Length / 2) };
        fields.AddRange(keysAndValues);
        return fields.ToArray();
    }

    [Fact]
    public void ThePropertyReplySetsTheHerosCurrenciesAndTheMallsBarShowsThem()
    {
        InCity();
        // Reply 100139 carries the two HP values as longs and the other values as ints. The
        // asserts below show which hero field each key lands in: 2000 goes to hp_max and 1500 goes
        // to HP.
        Link.Send(100139, Properties(HKPropertyType.血量, 2000L, HKPropertyType.当前血量, 1500L, HKPropertyType.金币, 900,
            HKPropertyType.钻石, 120, HKPropertyType.粉钻, 30, HKPropertyType.军衔等级, 2));
        Assert.Equal(1500L, Hero.HP);
        Assert.Equal(2000L, Hero.hp_max);
        Assert.Equal(900, Hero.gold);
        Assert.Equal(30, Hero.BindDiamond);
        // The rank key is not stored in the hero data. It lands in the peerage manager's
        // CurrLevel.
        Assert.Equal(2, HKSingletonMonoBehaviour<HKPeeragDataManager>.GetInstance().CurrLevel);

        // The hot mall (its first tab), whose bar shows the diamonds.
        CommonTools.OpenMall(HKMallDefine.MallType.hot);
        HKUIMallWindow window = Ui.GetWindow<HKUIMallWindow>(HKUIDefine.WindowType.MallWindow);
        // The first tab is selected before the bar is read. The Diamond entry then holds the 120
        // sent in the reply above.
        window.SelectTab(window.menuItems[0]);
        HKTreaSureItem bar = window.treasureManager.GetTreaSureItem(HKTreaSureDefine.TreaSureType.Diamond);
        Assert.Equal("120", bar.valueLabel.text);

        // The server takes diamonds (a buy, as in CommerceTests): the open bar shows what is left.
        Link.Send(100142, HKPropertyType.钻石, 20);
        Assert.Equal(20, Hero.Diamond);
        Assert.Equal("20", bar.valueLabel.text);
        Ui.CloseWindow(HKUIDefine.WindowType.MallWindow);
    }

    [Fact]
    public void AKeyThePropertiesDoNotKnowIsSkippedAndTheKeysAfterItStillRead()
    {
        InCity();
        // Key 9999 is unknown to the hero's properties, but its value 5 is still consumed. The
        // next two pairs therefore stay aligned and give PVP vigor 7 of 10.
        Link.Send(100140, Properties(9999, 5, HKPropertyType.当前PVP体力, 7, HKPropertyType.最大PVP体力, 10));
        Assert.Equal(7, Hero.currPVPVigor);
        Assert.Equal(10, Hero.maxPVPVigor);
    }

    [Fact]
    public void TheSkillWindowListsTheSkillsTheServerGaveAndTheirPointsUpgradeOne()
    {
        InCity();
        // Reply 100303 gives the hero skill 7401 at level 1. The skill-open popup is then closed
        // so the menu's button can be clicked.
        Link.Send(100303, (short)7401, (short)1);
        Ui.CloseWindow(HKUIDefine.WindowType.SkillOpenWin);
        // Three points and 500 gold cover the one point and 100 of study_mondy that the 7401 rows
        // ask for.
        Link.Send(100140, Properties(HKPropertyType.技能点, 3, HKPropertyType.金币, 500));

        // The menu's skill button.
        Click(Ui.GetWindow<HKMenuWindow>(HKUIDefine.WindowType.MenuWindow).btnSkill);
        // Two frames give the skill window time to finish opening before its layer and item
        // dictionary are read.
        Link.Frames(2);
        Assert.True(Ui.IsOpen(HKUIDefine.WindowType.SkillWindow));
        HKSkillLayerWindowManager window = Ui.GetWindow<HKSkillLayerWindowManager>(HKUIDefine.WindowType.SkillWindow);
        HKSpellLayer layer = window.m_SpellLayer.GetComponent<HKSpellLayer>();
        HKSpellItem item = layer.m_spellItemDic[7401];
        Assert.Equal("[E9E5B9FF]Surge[-]", item.m_nameLabel.text);
        Assert.Equal(1, item.m_level);

        // The item is picked first, so it is the skill the upgrade button acts on. The clear that
        // follows keeps any request from the pick out of the Expect below, which reads the skill
        // id as the first short.
        UICamera.Notify(item.gameObject, "OnClick", null);
        Link.Clear();
        UICamera.Notify(layer.m_upgradeButtton, "OnClick", null);
        Assert.Equal(7401, Link.Expect(100303).ReadShort());
        Ui.CloseWindow(HKUIDefine.WindowType.SkillWindow);
    }

    [Fact]
    public void ASkillAtItsLastBonusLevelShowsThatBonusWhenPicked()
    {
        InCity();
        // Level 2 is the last level 7402 has, so both of its bonus rows count as reached.
        Link.Send(100303, (short)7402, (short)2);
        Ui.CloseWindow(HKUIDefine.WindowType.SkillOpenWin);
        Click(Ui.GetWindow<HKMenuWindow>(HKUIDefine.WindowType.MenuWindow).btnSkill);
        Link.Frames(2);
        HKSpellLayer layer = Ui.GetWindow<HKSkillLayerWindowManager>(HKUIDefine.WindowType.SkillWindow).m_SpellLayer.GetComponent<HKSpellLayer>();
        UICamera.Notify(layer.m_spellItemDic[7402].gameObject, "OnClick", null);
        // Both bonuses reached: the last one, +20, is shown reached.
        Assert.StartsWith("[1ecd9b]2level", layer.m_propertyLabel1.text);
        Assert.EndsWith(" +20", layer.m_propertyLabel1.text);
        // At the last level, the second bonus label shows the same text as the first.
        Assert.Equal(layer.m_propertyLabel1.text, layer.m_propertyLabel2.text);
        Ui.CloseWindow(HKUIDefine.WindowType.SkillWindow);
    }

    [Fact]
    public void TheTitleListShowsTheTitlesTheServerSaysTheHeroHolds()
    {
        InCity();
        HKRoleInfoWindow role = Ui.OpenWindow<HKRoleInfoWindow>(HKUIDefine.WindowType.RoleInfoWindow);
        Click(role.menuItemTitle);
        // Opening the title tab sends request 103501. Expect consumes it before the test sends its
        // reply.
        Link.Expect(103501);
        // Warden held and worn; Hunter not yet, four wolves of ten.
        Link.Send(103501, (short)2, 7501, true, true, 0, 0, 7502, false, false, 0, 4);
        HKTitleListWindow list = Ui.GetWindow<HKTitleListWindow>(HKUIDefine.WindowType.TitleListWindow);
        HKTitleItemObject warden = (HKTitleItemObject)list.m_advenList.GetItem(0);
        Assert.Equal(7501, warden.m_id);
        Assert.True(warden.m_unlockTips.gameObject.activeSelf);
        // A held title shows the Translate_115 text in green markup, while a title that is not
        // held shows its progress in red.
        Assert.Equal("[28e299]" + HKI18NDefine.Translate_115 + "[-]", warden.m_unlockTips.text);
        HKTitleItemObject hunter = (HKTitleItemObject)list.m_advenList.GetItem(1);
        Assert.Equal(7502, hunter.m_id);
        Assert.Equal("[ff5656]4/10", hunter.m_unlockTips.text);

        // The list asked again as it was rebuilt; the same answer changes no title: rows redraw.
        Link.Expect(103501);
        Link.Send(103501, (short)1, 7502, false, false, 0, 5);
        Assert.Equal("[ff5656]5/10", hunter.m_unlockTips.text);
        Assert.False(Link.Sent(103501));
        Ui.CloseWindow(HKUIDefine.WindowType.RoleInfoWindow);
    }

    [Fact]
    public void TheAbyssQuickJoinIsRefusedUntilTheServerReportsTheActivityRunning()
    {
        InCity();
        HKBattleOfAbyssWindow window = Ui.OpenWindow<HKBattleOfAbyssWindow>(HKUIDefine.WindowType.BattleOfAbyssWindow);
        Link.Clear();
        Click(window.quickBtn);
        // Before any activity reply arrives, the manager knows of no running Abyss, so the click
        // sends no 102812.
        Assert.False(Link.Sent(102812));

        // Reply 102517 holds one activity: id 8061, its state as a byte, then two ints, with 1800
        // last.
        Link.Send(102517, (short)1, 8061, (byte)HKActivityState.Start, 0, 1800);
        Assert.True(HKSingletonMonoBehaviour<HKActivityNetDataManager>.GetInstance().ActivityIsOpen(8061));
        Click(window.quickBtn);
        // The join request starts with the team type byte for BattleOfAbyss.
        Assert.Equal((byte)HKTeamDefine.TeamType.BattleOfAbyss, Link.Expect(102812).ReadByte());
        Ui.CloseWindow(HKUIDefine.WindowType.BattleOfAbyssWindow);
    }

    [Fact]
    public void ALinkTheServerDropsShowsTheReconnectPromptWhoseOkConnectsAgain()
    {
        InCity();
        // The dialog is fetched before the drop, so the wait below can watch its active state.
        HKUIReconnectDialogWindow dialog = HKGuidePopUpManager.GetInstance().reconnectDialogWin;
        RunningGame.Server.Drop();
        // Dropping the server side makes the client lose its link. Until waits for the prompt,
        // with 200 as its limit.
        RunningGame.Until(() => dialog.gameObject.activeInHierarchy, "the reconnect prompt shows", 200);
        Assert.Equal("Disconnected, please connect again", dialog.labelDes.text);
        Assert.True(dialog.btnCancel.gameObject.activeSelf);
        Assert.False(HKNetManager.GetInstance().getConnectState());

        // Pressing OK hides the prompt, reconnects and clears isNetCloseed, and the next three
        // checks follow that order.
        Click(dialog.btnOK);
        Assert.False(dialog.gameObject.activeSelf);
        Assert.True(HKNetManager.GetInstance().getConnectState());
        Assert.False(HKRequestManager.isNetCloseed);
        // The new link is the server's: a request reaches it.
        HKRequestManager.getInstance().reqUpdateTitleTimeInfo();
        Link.Expect(103501);
    }
}
