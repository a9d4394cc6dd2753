using System.Collections.Generic;
using VelbeLio;

/// <summary>
/// 镶嵌宝石 (reqEquipPositionInlay): the slot's record (C106919_EquipPosition_Back.parseEquipPosition),
/// then the gem sockets that changed: a byte count and each socket as the request numbers it (1 to
/// 4). The layout is a guess, in the order of the inlay tab's handler (InlayGemSucceed's list).
/// </summary>
public class C106920_EquipPositionInlay_Back
{
    public static void parseData()
    {
        List<int> inds = parseSlots();
        HKInlay window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKInlay>(HKUIDefine.WindowType.Forge_Inlay, false);
        if (null != window)
            window.InlayGemSucceed(inds);
    }

    /// <summary>
    /// Reads the slot's record into the slot data, then the changed sockets as the tab's 0-based
    /// indexes.
    /// </summary>
    public static List<int> parseSlots()
    {
        C106919_EquipPosition_Back.updatePositions(new List<HKEquipPosition> { C106919_EquipPosition_Back.parseEquipPosition() });
        byte count = HKNetWorkMessageBack.ReadByte();
        List<int> inds = new List<int>();
        for (int i = 0; i < count; i++)
        {
            inds.Add(HKNetWorkMessageBack.ReadByte() - 1);
        }
        return inds;
    }
}
