using System.Linq;
using Microsoft.Data.Sqlite;
using UnityEngine;
using Xunit;

// The raid on another player's lair through the running game: the lair's menu
// entry, the match, the attack; the raided lair's models in HKScene_Dungeon, their kills room by
// room, the result and the win window.
[Collection("data")]
public class LairRaidTests
{
    private static HKUIManager Manager
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    private static HKSpriteManager Sprites
    {
        get { return HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance(); }
    }

    /// <summary>
    /// The rows the raid reads: the lair's level 4 (two open rooms), the two defenders' rows at
    /// star 1 and the coin box's scene item (4010).
    /// </summary>
    public static void AddRows(SqliteConnection c)
    {
        JoinRows.Row(c, "dungeon_model", "level", 4, "open_room_count", 2);
        JoinRows.Row(c, "mercen_model", "mercen_id", 5601, "grade", 1, "mercen_name_i18n", "Raider", "avatarid", "M_Raider", "mercen_audio", "", "hp_max", 300);
        JoinRows.Row(c, "mercen_model", "mercen_id", 5602, "grade", 1, "mercen_name_i18n", "Warder", "avatarid", "M_Warder", "mercen_audio", "", "hp_max", 400);
        JoinRows.Row(c, "monster_model", "id", 4010, "avatarid", "CoinBox", "m_name_i18n", "Coin box", "hp_max", 1);
    }

    private static void Click(Component _button)
    {
        UICamera.Notify(_button.gameObject, "OnClick", null);
    }

    private static HKSpriteMonsterL Defender(int _mercenId)
    {
        return Sprites.monsters.Values.Single(m => m != null && m.Data is table_mercen_model row && row.mercen_id == _mercenId);
    }

    // The hero's hit that takes all the defender's HP (the combat tests' path).
    private static void Kill(HKSpriteMonsterL _defender)
    {
        HKHeroL hero = Sprites.Hero;
        _defender.SpriteInjured(new HKAttackParams { source = hero, target = _defender, dam = new HKDamage.DamHandle { damNum = _defender.Data.hp_max } });
    }

    private static void ExpectKill(int _type, int _model, int _frames = 100)
    {
        Link.Request kill = Link.Expect(101227, _frames);
        Assert.Equal(_type, kill.ReadByte());
        Assert.Equal(_model, kill.ReadInt());
    }

    [Fact]
    public void ARaidPlacesTheLairsModelsClearsItsRoomsInOrderAndItsResultOpensTheWinWindow()
    {
        RunningGame.InCity();
        Link.Clear();
        HKDungeonNetData data = HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance();
        Click(Manager.GetWindow<HKMenuWindow>(HKUIDefine.WindowType.MenuWindow).btnDungeon);
        Link.Frames(2);
        GameCoreLib.HKDungeonWindowManager window = Manager.GetWindow<GameCoreLib.HKDungeonWindowManager>(HKUIDefine.WindowType.DungeonWindow);
        // The server matches "Ivo" (lair level 4, two open rooms); his lair is attacked.
        Link.Send(101228, 1, 903, 4, "Ivo", 35, 1, "Hawks");
        Link.Clear();
        Click(window.m_attackButton);
        Assert.Equal(903, Link.Expect(101225).ReadInt());
        // Room 1: the mercenary 5601 in cell (3, 4), the coin box 78 in (5, 5); room 2: the mercenary 5602 in (2, 2).
        Link.Send(101225, 8, (byte)2,
            (byte)1, (byte)2, (byte)0, 5601, (byte)0, (short)3, (short)4, 0, (byte)1, 78, (byte)HKDungeonNetData.TrapType.Coin, (short)5, (short)5, 200,
            (byte)2, (byte)1, (byte)0, 5602, (byte)0, (short)2, (short)2, 0);
        HKSpriteMonsterL second = null;
        try
        {
            RunningGame.Until(() => GameCoreLib.Main.currentSceneName == "HKScene_Dungeon", "the hero is in the lair");
            HKSpriteMonsterL first = Defender(5601);
            second = Defender(5602);
            HKMonster_CoinBox box = data.m_coinBoxDic[1];
            Assert.Equal(new Vector3(6, 0, 8), first.HKTransform.position);
            Assert.Equal(new Vector3(4, 0, 24), second.HKTransform.position);
            Assert.Equal(new Vector3(10, 0, 10), box.transform.position);
            Assert.Single(data.m_coinBoxDic);

            // A kill pushed for a model the layout doesn't hold changes nothing.
            Link.Send(101227, (byte)0, 9998, 50);
            Assert.Equal(0, data.m_attackGetGoldCount);
            Assert.Equal(0, data.DefeatRoomNum());

            // Room 1's mercenary dies: its kill goes out, the room is cleared, its box drops and its kill goes out.
            Link.Clear();
            Kill(first);
            ExpectKill(0, 5601);
            Assert.Equal(1, data.DefeatRoomNum());
            Assert.True(Manager.IsOpen(HKUIDefine.WindowType.PlotDialogWindow));
            ExpectKill(1, 78, 120);
            Assert.True(box.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("dead"));
            // The camera's pan to the box ends; one room of two cleared: no result.
            RunningGame.Until(() => !Manager.IsOpen(HKUIDefine.WindowType.PlotDialogWindow), "the camera is back on the hero");
            Assert.False(Link.Sent(101226));

            // Room 2's mercenary dies: the last room is cleared and the raid's win goes out.
            Kill(second);
            ExpectKill(0, 5602);
            Assert.Equal(1, Link.Expect(101226, 60).ReadByte());
            Link.Send(101226, (byte)1, 640);
            Assert.True(Manager.IsOpen(HKUIDefine.WindowType.Dungeon_Win));
            GameCoreLib.HKDungeonWinWindow win = Manager.GetWindow<GameCoreLib.HKDungeonWinWindow>(HKUIDefine.WindowType.Dungeon_Win);
            Link.Frames(3);
            Assert.Equal("[99ade5]Gold raided:      [1ecd9b]640", win.m_GetCoinNumLabel.text);
            Assert.Equal("[99ade5]Pts.:      [1ecd9b]5", win.m_scoreLabel.text);
        }
        finally
        {
            Manager.CloseWindow(HKUIDefine.WindowType.Dungeon_Win);
            Manager.CloseWindow(HKUIDefine.WindowType.DungeonWindow);
            HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName("HKScene_MainCity");
            RunningGame.UntilInCity("Ann");
            Link.Clear();
        }
        // Leaving the lair takes its models out of the sprite manager.
        Assert.DoesNotContain(second, Sprites.monsters.Values);
        Assert.Empty(Sprites.breakitems.Values.OfType<HKMonster_CoinBox>());
        Assert.False(Manager.IsOpen(HKUIDefine.WindowType.PlotDialogWindow));
    }
}
