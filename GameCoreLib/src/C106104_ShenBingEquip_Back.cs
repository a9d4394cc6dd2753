using VelbeLio;

/// <summary>
/// 神兵穿戴返回 (106104, the role info's owned-tab equip button, HKUIShenBingShopItem): the weapon's
/// row takes its state in HKUIRoleInfoViewData.ShenBingHasList (a worn one takes the others off),
/// and the views redraw the worn state (HKShenBingManager.ShutEquipState). The layout is a guess:
/// int shop id, byte state (1 worn, 0 taken off), in the order the request wrote them.
/// </summary>
public class C106104_ShenBingEquip_Back
{
    public static void parseData()
    {
        int shopId = HKNetWorkMessageBack.ReadInt();
        byte state = HKNetWorkMessageBack.ReadByte();
        HKSingletonInst<HKShenBingManager>.GetInstance().ShenBingHasListSetState(shopId, state);
        HKSingletonInst<HKShenBingManager>.GetInstance().ShutEquipState();
    }
}
