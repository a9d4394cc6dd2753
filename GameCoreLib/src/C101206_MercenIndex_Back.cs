/// <summary>
/// 佣兵状态返回 (101206, MercenIndex: the mercenary window's fight button): the mercenary that now
/// fights beside the hero, kept as HKMercenNetData.mercenFightId; the open mercenary window's list
/// redraws, which marks it. The layout is a guess: the mercenary's int id, as the request wrote it.
/// </summary>
public class C101206_MercenIndex_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().mercenFightId = VelbeLio.HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().MercenRreshList();
    }
}
