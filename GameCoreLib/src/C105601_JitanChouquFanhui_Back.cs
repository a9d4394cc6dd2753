using System.Collections.Generic;

/// <summary>
/// 祭坛抽取返回: what the draw gave, shown in the destiny window (HKDestinyDataManager.DestinyBack).
/// The code names no field order: byte altar kind and byte draw type, as JitanChouquFanhui sends
/// them, then a short count and for each reward its RewardItem fields itemId and num (ints, a guess).
/// </summary>
public class C105601_JitanChouquFanhui_Back
{
    public static void parseData()
    {
        HKCustomDefine.祭坛类型 kind = (HKCustomDefine.祭坛类型)VelbeLio.HKNetWorkMessageBack.ReadByte();
        int type = VelbeLio.HKNetWorkMessageBack.ReadByte();
        int count = VelbeLio.HKNetWorkMessageBack.ReadShort();
        List<RewardItem> list = new List<RewardItem>();
        for (int i = 0; i < count; i++)
        {
            int itemId = VelbeLio.HKNetWorkMessageBack.ReadInt();
            int num = VelbeLio.HKNetWorkMessageBack.ReadInt();
            RewardItem item = new RewardItem(itemId, num);
            item._jitanType = kind;
            list.Add(item);
        }
        HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().DestinyBack(type, list);
    }
}
