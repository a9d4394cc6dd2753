using UnityEngine;
using Xunit;

// Scene objects: a click on a pushed flag asks for its pickup; a scene's objects
// go with it, so the next scene's pushes of the same ids and models show; the dice
// board opens on entering and starts from the hero's dice.
[Collection("data")]
public class SceneObjectClickTests
{
    private const string Buff = "HKSprite/HKSceneItem/Evn_Buff_Blue";

    private static HKUIManager UI
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    private static HKTakeFlagDataManager Flags
    {
        get { return HKSingletonMonoBehaviour<HKTakeFlagDataManager>.GetInstance(); }
    }

    private static void Click(GameObject _go)
    {
        UICamera.Notify(_go, "OnClick", null);
        Link.Frames(2);
    }

    private static HKSceneBuffItem SceneBuff()
    {
        GameObject parent = GameObject.Find("SceneItemParent");
        return null == parent ? null : parent.GetComponentInChildren<HKSceneBuffItem>();
    }

    [Fact]
    public void AClickOnAPushedFlagAsksForItOnceUntilTheServerAnswers()
    {
        RunningGame.InCity();
        Link.Clear();
        try
        {
            Link.Send(106407, 16, 6, 2, (byte)HKTakeFlagDefine.flagPowerType.Red);
            HKTakeFlag flag = Flags.GetTakeFlag("16");
            Click(flag.gameObject);
            Link.Request ask = Link.Expect(106401);
            Assert.Equal(16, ask.ReadInt());
            Assert.Equal((byte)HKSpriteDefine.HKSpriteType.TakeFlag, ask.ReadByte());

            // Clicked again while the ask waits: nothing more is asked.
            Click(flag.gameObject);
            Assert.False(Link.Sent(106401));

            // The server refuses (106401, status 0): a click asks again.
            Link.Send(106401, 16, (byte)HKSpriteDefine.HKSpriteType.TakeFlag, (byte)0);
            Click(flag.gameObject);
            Assert.Equal(16, Link.Expect(106401).ReadInt());
            Link.Send(106401, 16, (byte)HKSpriteDefine.HKSpriteType.TakeFlag, (byte)0);

            Link.Send(106408, 16);
            Link.Frames(1);
            Assert.Null(Flags.GetTakeFlag("16"));
            Assert.True(flag == null);
        }
        finally
        {
            Flags.ClearCollectionsAll();
        }
    }

    [Fact]
    public void TheCityAfterAFightSceneShowsABuffAndTakesAFlagOfTheSameIdsAndModel()
    {
        RunningGame.InCity();
        Link.SendHeroProperties(HKPropertyType.血量, 1000L, HKPropertyType.当前血量, 1000L);
        Link.Send(100303, (short)9011, (short)1);
        // The world boss fight (its enter replies), where the server places a buff and a flag.
        Link.Send(107305, (byte)1, 600, (byte)1);
        Link.Send(107306, 1, (byte)1);
        RunningGame.Until(() => GameCoreLib.Main.currentSceneName == "HKScene_WorldBoss02" && UI.IsOpen(HKUIDefine.WindowType.FightButton), "the hero is in the world boss scene");
        try
        {
            Link.Send(101406, 61, 4, 6, Buff);
            HKSceneBuffItem there = SceneBuff();
            Assert.Equal(61, there.id);
            Link.Send(106407, 17, 3, 3, (byte)HKTakeFlagDefine.flagPowerType.Blue);
            Assert.NotNull(Flags.GetTakeFlag("17"));
        }
        finally
        {
            // Back to the city (event 1123, the server's answer 101105): the fight's objects go.
            HKEventSystem.getInstance().broadcastEvent(1123, null);
            Assert.NotNull(Link.Expect(101105));
            Link.Send(101105);
            RunningGame.UntilInCity("Ann");
        }
        try
        {
            Assert.Null(SceneBuff());
            Assert.Null(Flags.GetTakeFlag("17"));

            Link.Send(101406, 61, 5, 7, Buff);
            HKSceneBuffItem here = SceneBuff();
            Assert.True(here != null && here.gameObject.activeInHierarchy);
            Assert.Equal(61, here.id);
            Assert.Equal(new Vector3(5, 0, 7), here.transform.position);
            Link.Send(106407, 17, 3, 3, (byte)HKTakeFlagDefine.flagPowerType.Blue);
            Assert.True(Flags.GetTakeFlag("17") != null);
        }
        finally
        {
            HKSingletonMonoBehaviour<HKSceneBuffDataManager>.GetInstance().ClearSceneBuffsAll();
            Flags.ClearCollectionsAll();
        }
    }

    /// <summary>The dice board's map (101602): room 1, cell 0, next roll 4, 20 diamonds a die, three cells, no rewards, no 666.</summary>
    private static void SendMap()
    {
        Link.Send(101602, (byte)1, (byte)0, (byte)4, (short)20, "1|2|3", (byte)0, (short)0);
        RunningGame.Until(() => GameCoreLib.Main.currentSceneName == "HKScene_QueRomit" && UI.IsOpen(HKUIDefine.WindowType.QueRomitWindow), "the dice board opens");
        Link.Frames(2);
    }

    [Fact]
    public void TheDiceBoardOpensWithTheHerosDiceAndRollsOrOffersDiceWithNone()
    {
        RunningGame.InCity();
        Link.SendHeroProperties(HKPropertyType.骰子次数, 3);
        // The lost city's window (the hub's MiShi card, whose row HeroStateItemsCurrencyTests adds): go in.
        HKMenuWindow menu = UI.GetWindow<HKMenuWindow>(HKUIDefine.WindowType.MenuWindow);
        Click(menu.btnTanXian.gameObject);
        HKMiJingTanXianWindow hub = UI.GetWindow<HKMiJingTanXianWindow>(HKUIDefine.WindowType.TanXianWindow);
        Click(hub.elementList[hub.elementModuleList.IndexOf(HKModuleDefine.moduleType.MiShi)]);
        HKUIQueRomitCityWindow city = UI.GetWindow<HKUIQueRomitCityWindow>(HKUIDefine.WindowType.QueromitCityWindow);
        Link.Clear();
        Click(city.B_TiaoZhan.gameObject);
        Link.Expect(101602);
        HKUIQueRomitInfoWindow board = null;
        try
        {
            SendMap();
            Assert.False(UI.IsOpen(HKUIDefine.WindowType.QueromitCityWindow));
            // The piece on the board is the hero.
            Assert.Same(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.gameObject, HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().CurrentPiece);
            board = UI.GetWindow<HKUIQueRomitInfoWindow>(HKUIDefine.WindowType.QueRomitWindow);
            Assert.Equal("Dice*3", board.DiceNumLabel.text);
            Link.Clear();
            Click(board.b_Yao1.gameObject);
            Assert.Equal((byte)QueRomitDefine.QRGamblingType.None, Link.Expect(101603).ReadByte());
            Assert.Equal("Dice*2", board.DiceNumLabel.text);

            // With no dice left (the hero's count 0 when the map comes), a roll offers dice instead.
            Link.SendHeroProperties(HKPropertyType.骰子次数, 0);
            SendMap();
            Assert.Equal("Dice*0", board.DiceNumLabel.text);
            Link.Clear();
            Click(board.b_Yao1.gameObject);
            Assert.True(UI.IsOpen(HKUIDefine.WindowType.DiamondBuyTimeTip));
            Assert.False(Link.Sent(101603));
        }
        finally
        {
            UI.CloseWindow(HKUIDefine.WindowType.DiamondBuyTimeTip);
            UI.CloseWindow(HKUIDefine.WindowType.TanXianWindow);
            HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().QuitScene();
            RunningGame.UntilInCity("Ann");
            Link.Clear();
            Assert.False(UI.IsOpen(HKUIDefine.WindowType.QueRomitWindow));
            HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map = null;
        }
    }
}
