using System.Linq;
using Microsoft.Data.Sqlite;
using UnityEngine;
using Xunit;

// The ladder rival fights: its HP, skills, facing and name from the fight
// reply; the forms window's skill tab lists the open form's skills from the skill table.
// The function preview's part is in ModuleOpenTests, beside the preview test it extends.
[Collection("data")]
public class LadderPreviewFormsTests
{
    // The rival's two skills; Ice's three skills (Ice is state 5), the last locked until its level 5.
    private const int Rend = 9061;
    private const int Bash = 9062;
    private const int Rime = 7501;
    private const int Shard = 7502;
    private const int Glacier = 7503;

    /// <summary>The table rows these tests read, put in the data file with the others.</summary>
    public static void AddRows(SqliteConnection c)
    {
        JoinRows.Row(c, "skill", "id", Rend, "skill_name_i18n", "Rend", "spell_type", "0", "spell_attack_distance", 3, "cool_time", 4);
        JoinRows.Row(c, "skill", "id", Bash, "skill_name_i18n", "Bash", "spell_type", "0", "spell_attack_distance", 2, "cool_time", 6);
        int ice = (int)HKSpriteDefine.HKPlayerState.Ice;
        JoinRows.Row(c, "skill", "id", Rime, "skill_name_i18n", "Rime", "skill_icon", "icon_7501", "occupation", ice, "unlock_level", 1);
        JoinRows.Row(c, "skill", "id", Shard, "skill_name_i18n", "Shard", "skill_icon", "icon_7502", "occupation", ice, "unlock_level", 1);
        JoinRows.Row(c, "skill", "id", Glacier, "skill_name_i18n", "Glacier", "skill_icon", "icon_7503", "occupation", ice, "unlock_level", 5);
        // Ice's level 5 (row 5005): its name's second part tells the locked skill's unlock level.
        JoinRows.Row(c, "turned_level", "id", 5005, "turned_type", ice, "turned_level", 5, "name_i18n", "Frost#L5 Frost", "need_item_id", 8111, "next_level_exp", 90, "power", 200);
    }

    private static HKUIManager UI
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    private static HKHeroL Hero
    {
        get { return HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero; }
    }

    private static void Click(GameObject _button)
    {
        UICamera.Notify(_button, "OnClick", null);
        Link.Frames(2);
    }

    [Fact]
    public void TheLadderRivalEntersWithItsHpSkillsAndNameFacingTheHeroAndTargetsHimOnceTheFightStarts()
    {
        RunningGame.InCity();
        Link.Clear();
        // The hero's HP from the server (a hero at 0 is dead, and no one's target).
        Link.SendHeroProperties(HKPropertyType.血量, 1000L, HKPropertyType.当前血量, 1000L);
        // The menu's exploration hub, its Ladder card, then the ladder's list and a fight button.
        Click(UI.GetWindow<HKMenuWindow>(HKUIDefine.WindowType.MenuWindow).btnTanXian.gameObject);
        HKMiJingTanXianWindow hub = UI.GetWindow<HKMiJingTanXianWindow>(HKUIDefine.WindowType.TanXianWindow);
        Click(hub.elementList[hub.elementModuleList.IndexOf(HKModuleDefine.moduleType.Ladder)]);
        HKLadderWindow window = UI.GetWindow<HKLadderWindow>(HKUIDefine.WindowType.LadderWindow);
        Link.Expect(102702);
        long power = Hero.Data.power;
        Link.Send(102702, 4, 12, 9, (byte)3, 3, true, 0, (short)1,
            11, false, 502, "Dag", (byte)1, (short)34, "", "", 0, 0, 0, (byte)0, power, 0, 0, (byte)0, "");
        Click(window.rankingList[0].fightBtn.gameObject);
        Link.Expect(102707);
        // The rival's record, its fight values (HP 2400, two skills, attack, defence, critical,
        // critical break, hurt add, hurt reduce), then 2 free fights left.
        Link.Send(102707, 502, "Dag", (byte)1, (short)34, "", "", 0, 0, 0, (byte)0, power, 0, 0, (byte)0, "",
            2400L, Rend + "#" + Bash, 120, 60, 5, 3, 2, 1, 2);
        HKLadderManager ladder = HKSingletonMonoBehaviour<HKLadderManager>.GetInstance();
        RunningGame.Until(() => GameCoreLib.Main.currentSceneName == "HKScene_PveTianTi" && UI.IsOpen(HKUIDefine.WindowType.LadderSceneUIWindow), "the ladder fight loads");
        try
        {
            HKPlayerL rival = ladder.rivalHero;
            Assert.Equal(2400L, rival.Data.HP);
            Assert.Equal(2400L, rival.Data.hp_max);
            Assert.False(rival.IsDead());
            Assert.Equal(120, rival.Data.attack);
            Assert.Equal(new[] { Rend, Bash }, rival.InstalledWithIdSpells.Keys.OrderBy(k => k));
            Vector3 toHero = (Hero.HKTransform.position - rival.HKTransform.position).normalized;
            Assert.True(Vector3.Dot(rival.HKTransform.forward, toHero) > 0.99f, "the rival faces the hero");
            HKLadderSceneUIWindow fight = UI.GetWindow<HKLadderSceneUIWindow>(HKUIDefine.WindowType.LadderSceneUIWindow);
            Assert.Equal("Dag", fight.rivalNameLabel.text);

            // The countdown asks for the fight's start (102709); once it has come the rival's AI finds the hero.
            Link.Expect(102709, 300);
            Link.Send(102709);
            RunningGame.Until(() => rival.Behavior.targetSpriteL == Hero, "the rival targets the hero");
        }
        finally
        {
            HKEventSystem.getInstance().broadcastEvent(1123, null);
            Link.Expect(101105);
            Link.Send(101105);
            RunningGame.UntilInCity("Ann");
            Link.Clear();
        }
    }

    [Fact]
    public void TheFormsSkillTabListsTheOpenFormsSkillsOneLearnedWithItsLevelTheOthersLocked()
    {
        RunningGame.InCity();
        // The hero enters the city again: a new hero object, its forms as they start (Fire first).
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName("HKScene_MainCity");
        RunningGame.UntilInCity("Ann");
        string thrown = ReturningPlayerTests.Exceptions(() =>
        {
            // Ice opens (105002) and the hero learns its Shard at level 3 (100303).
            Link.Send(105002, (byte)HKSpriteDefine.HKPlayerState.Ice, 5001, 10);
            Link.Send(100303, (short)Shard, (short)3);
            UI.CloseWindow(HKUIDefine.WindowType.SkillOpenWin);
            Click(UI.GetWindow<HKMenuWindow>(HKUIDefine.WindowType.MenuWindow).btnShuangSheng.gameObject);
            SoulWeakenWindow forms = UI.GetWindow<SoulWeakenWindow>(HKUIDefine.WindowType.TrunedWindowTemp);
            SoulWeakenMainBtnInfo iceBtn = forms.g_ListBtns.GetChildList().Select(t => t.GetComponent<SoulWeakenMainBtnInfo>())
                .Single(b => b.curState == HKSpriteDefine.HKPlayerState.Ice);
            Click(iceBtn.gameObject);
            SoulWeakenActiveWindow active = UI.GetWindow<SoulWeakenActiveWindow>(HKUIDefine.WindowType.SoulWeakenActiveWindow);
            Assert.True(UI.IsOpen(HKUIDefine.WindowType.SoulWeakenActiveWindow));
            Click(active.b_RightMenuSkill.gameObject);

            SoulWeakenUpSkillPanel panel = active.g_UpSkillPanel.GetComponent<SoulWeakenUpSkillPanel>();
            SoulWeakenSkillBtnInfo[] shown = panel.skillBtnList.Where(b => b.gameObject.activeSelf).ToArray();
            Assert.Equal(new[] { "Rime", "Shard", "Glacier" }, shown.Select(b => b.l_Name.text));
            Assert.Equal("LV.3", shown[1].l_Conditon.text);
            Assert.Equal(Color.white, shown[1].s_Icon.color);
            Assert.Contains("L5 Unlock", shown[2].l_Conditon.text);
            Assert.Equal(new Color(0, 0, 0), shown[2].s_Icon.color);
            Assert.Equal(new Color(0, 0, 0), shown[0].s_Icon.color);
            // The window keeps its selection when closed: the first form again, as it starts.
            Click(forms.g_ListBtns.GetChild(0).gameObject);
            Click(forms.btn_CloseSelf.gameObject);
            Assert.False(UI.IsOpen(HKUIDefine.WindowType.TrunedWindowTemp));
        });
        Assert.Equal(string.Empty, thrown);
    }
}
