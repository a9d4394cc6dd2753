using System.Collections.Generic;
using VelbeLio;

/// <summary>
/// 每日必做领取宝箱奖励返回 (LiveNessGetReward): the liveness box taken; its rewards from the box
/// table (HKLiveNessBoxDataManager) show in the reward window. Field order guessed (no code
/// names it): the box id (byte, as the request sends it).
/// </summary>
public class C100843_LiveNessBoxReward_Back
{
    public static void parseData()
    {
        int _boxId = HKNetWorkMessageBack.ReadByte();
        table_liveness_box _box = DataBaseManager<HKLiveNessBoxDataManager, table_liveness_box>.GetInstance().GetLiveNessBoxModel(_boxId);
        List<HKItemDataL> _items = new List<HKItemDataL>();
        for (int i = 0; i < _box.rewardItemList.Count; i++)
        {
            HKItemDataL _item = new HKItemDataL();
            _item.itemModelId = _box.rewardItemList[i].Key;
            _item.num = _box.rewardItemList[i].Value;
            _items.Add(_item);
        }
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKGetItemWindow>(HKUIDefine.WindowType.GetItemWindow).SetItems(_items);
    }
}
