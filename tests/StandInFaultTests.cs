using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Faults of the stand-ins that stopped first-commit code running as written (#33): a placeholder's
// serialized arrays, and DOTween's Kill on a tween never made. Through the running game.
[Collection("data")]
public class StandInFaultTests
{
    private static HKSpriteManager Sprites
    {
        get { return HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance(); }
    }

    private static HKUIManager UI
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    [Fact]
    public void APlaceholderCrateHitToDeathDropsPlaysNoEffectAndIsGoneAfterItsDeath()
    {
        RunningGame.InCity();
        // The crate's model is the placeholder: a model another test handed in is taken back.
        Resources.Provide("HKSprite/HKMonster/Static", null);
        Link.SendHeroProperties(HKPropertyType.血量, 1000L, HKPropertyType.当前血量, 1000L);
        Link.Send(100303, (short)9011, (short)1);
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName("HKScene_ShiKongLieXi");
        RunningGame.Until(() => GameCoreLib.Main.currentSceneName == "HKScene_ShiKongLieXi" && UI.IsOpen(HKUIDefine.WindowType.FightButton), "the hero is in the Rift");
        Link.Frames(2);
        Link.Clear();
        HKSpriteMonsterL crate = Sprites.AddMonsterEnterMap(9401, new Vector3(0, 0, 2), Vector3.zero, 403);
        try
        {
            Assert.IsType<HKMonster_Static>(crate);
            GameObject attack = UI.GetWindow<HKUISkillControlWindow>(HKUIDefine.WindowType.FightButton).skillsObject[2].gameObject;
            UICamera.Notify(attack, "OnPress", true);
            UICamera.Notify(attack, "OnPress", false);
            Link.Frames(1);
            int parts = crate.transform.childCount;

            Sprites.Hero.CurrentSpellDataL.SpriteCollisionEvent(crate);
            Assert.Equal(30, crate.lastDropAction);
            Assert.Equal("STATE_DEAD.dead", crate.ActionPlayAction.currentActionName);
            // No death effect was bound to it.
            Assert.Equal(parts, crate.transform.childCount);
            Link.Frames(70);
            Assert.Null(Sprites.FindSpriteByLocalId(crate.LocalId));
        }
        finally
        {
            HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName("HKScene_MainCity");
            RunningGame.UntilInCity("Ann");
            Link.Clear();
        }
    }

    [Fact]
    public void TheLuckyDrawOpensAndClosesWithoutASpin()
    {
        RunningGame.InCity();
        // The prizes of the next draw, as its table row gives them.
        int step = HKWonderfulActivityDataManager.GetInstance().ChouJiang_Count + 1;
        HKLotteryLuckyManager.GetInstance().stepData[step] = new List<table_lottery_lucky>
        {
            new table_lottery_lucky { id = 9203, lottery_count = (byte)step, diamond = 30 },
        };
        try
        {
            Link.Clear();
            HKXingYunChouJiangWindow window = UI.OpenWindow<HKXingYunChouJiangWindow>(HKUIDefine.WindowType.WAXingYunChouJiangWindow);
            Link.Frames(1);
            Assert.Equal(9203, window.itemList[0].model.id);
            UI.CloseWindow(HKUIDefine.WindowType.WAXingYunChouJiangWindow);
            Link.Frames(1);
            Assert.False(UI.IsOpen(HKUIDefine.WindowType.WAXingYunChouJiangWindow));
            // Nothing was spun, so nothing tells the server a spin finished.
            Assert.False(Link.Sent(108803));
        }
        finally
        {
            HKLotteryLuckyManager.GetInstance().stepData.Remove(step);
        }
    }
}
