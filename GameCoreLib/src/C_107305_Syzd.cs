using System;
using VelbeLio;

/// <summary>
/// 神陨之地：阶段时间与评价
/// </summary>
public class C_107305_Syzd
{
    public static void parseData()
    {
        // Guessed order: the stage and its seconds, as the request sends them, then the grade
        // (1..5 for S..D).
        int jieduan = HKNetWorkMessageBack.ReadByte();
        int time = HKNetWorkMessageBack.ReadInt();
        HKLandOfGodManager manager = HKSingletonInst<HKLandOfGodManager>.GetInstance();
        manager.nowEvaluate = HKNetWorkMessageBack.ReadByte();
        manager.time = time;
        manager.nowTime = DateTime.Now;
        HKUISceneRankingWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUISceneRankingWindow>(HKUIDefine.WindowType.SceneRankingWindow, false);
        if (win != null)
        {
            win.SetPingjia(time);
        }
    }
}
