/// <summary>
/// 开孔 (reqEquipPositionInlay_MakeSlot): laid out as C106920_EquipPositionInlay_Back reads it (the slot's record, then the changed
/// sockets).
/// </summary>
public class C106922_EquipPositionInlayMakeSlot_Back
{
    public static void parseData()
    {
        System.Collections.Generic.List<int> inds = C106920_EquipPositionInlay_Back.parseSlots();
        HKInlay window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKInlay>(HKUIDefine.WindowType.Forge_Inlay, false);
        if (null != window)
            window.OpenSlotSucceed(inds);
    }
}
