/// <summary>
/// 物品变化事件的参数: the payload of HKDispatcherEventDefine.Global_Goods_Change_Event. The windows
/// listening to it refresh on any payload of this type and read nothing from it.
/// </summary>
public class HKGoodsChangeEventParamVo
{
}
