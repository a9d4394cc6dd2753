using VelbeLio;

/// <summary>
/// 七日目标 - 限时抢购的购买状态(登录时及每次购买后发来)
/// -----------协议内容--------------
/// 1	Short	个数
/// 每个：Int 商品id，Byte 状态(1未购买 2已购买)
/// The code names no field order: they are read in the order of UpdateShopItemState's parameters
/// (a guess).
/// </summary>
public class C106805_SevenDayTargetLimitShop_Back
{
    public static void parseData()
    {
        HKSevenDayTargetDataManager _manager = HKSingletonMonoBehaviour<HKSevenDayTargetDataManager>.GetInstance();
        short _count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < _count; i++)
        {
            int _id = HKNetWorkMessageBack.ReadInt();
            _manager.UpdateShopItemState(_id, HKNetWorkMessageBack.ReadByte());
        }
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.EventRefersh_SevenDayTargetByType, default(SevenDayTargetViewType));
        _manager.RefershSevenDayTargetBtnRedDot();
    }
}
