using System.Collections.Generic;
using VelbeLio;

/// <summary>
/// 登录礼包 - 礼包列表(登录时及每次领取后发来)
/// -----------协议内容--------------
/// 1	Byte	礼包个数
/// 每个礼包：Byte 第几天，String 物品串("10001*50;10002*1")，Byte 状态(0可领取 1领取过 2未到时间)，Int 钻石，Int 银币
/// The code names no field order: they are read in the order of HKGiftData's fields (a guess).
/// </summary>
public class C106931_GetGift_Back
{
    public static void parseData()
    {
        HKGiftDataManager _manager = HKSingletonMonoBehaviour<HKGiftDataManager>.GetInstance();
        _manager.giftNum = HKNetWorkMessageBack.ReadByte();
        List<HKGiftData> _list = new List<HKGiftData>();
        for (int i = 0; i < _manager.giftNum; i++)
        {
            HKGiftData _data = new HKGiftData();
            _data.day = HKNetWorkMessageBack.ReadByte();
            _data.giftItemStr = HKNetWorkMessageBack.ReadString();
            _data.state = HKNetWorkMessageBack.ReadByte();
            _data.diamond = HKNetWorkMessageBack.ReadInt();
            _data.gold = HKNetWorkMessageBack.ReadInt();
            _list.Add(_data);
        }
        _manager.giftDataList = _list;
        HKGiftWindow _window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKGiftWindow>(HKUIDefine.WindowType.GiftWindow, false);
        if (_window != null && _window.gameObject.activeInHierarchy)
        {
            _window.SetData();
        }
    }
}
