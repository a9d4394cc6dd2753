/*
 * Singleton holding two preset ids and a use counter.
 */
using CatLib;
using GameCoreLib;
using UnityEngine;

public class SouWeiShengWuWinData : HKSingletonInst<SouWeiShengWuWinData>
{
    public int NengLiangShiID = 2524;

    public int StarID = 2011;

    public int UseCount;
}
