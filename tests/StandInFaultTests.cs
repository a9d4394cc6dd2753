using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Faults of the stand-ins that stopped first-commit code running as written (#33): DOTween's Kill on
// a tween never made (a placeholder's serialized arrays: CombatTests' crate). Through the running game.
[Collection("data")]
public class StandInFaultTests
{
    private static HKUIManager UI
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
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
