/*
 * Handles the award reply: shows a fixed tip, empties the star list, clears HasStar and calls
 * ShutData(true), where the state reply passes false.
 */
using DG.Tweening;
using ElnoDex;
using VelbeLio;
using UnityEngine;

/// <summary>
/// 星星泳池返回
/// </summary>
public class C100882_StarSwimming_Back
{

    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Successful Award");

        HKSingletonInst<StarSwimmingWindowData>.GetInstance().StarInfoList.Clear();
        HKSingletonInst<StarSwimmingWindowData>.GetInstance().HasStar = false;

        HKSingletonInst<StarSwimmingWindowData>.GetInstance().ShutData(true);
    }
}
