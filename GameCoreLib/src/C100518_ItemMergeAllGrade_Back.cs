using CatLib;
using ElnoDex;

/// <summary>
/// 一键合成 (ReqItemMerge_All_Grade) went through. No fields (a guess: the window reads nothing
/// from it, and the bag's new counts come with the item change reply).
/// </summary>
public class C100518_ItemMergeAllGrade_Back
{
    public static void parseData()
    {
        App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_Item_Merge_All_Grade_Back_Event, null);
    }
}
