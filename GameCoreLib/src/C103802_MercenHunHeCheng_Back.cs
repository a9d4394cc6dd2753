/// <summary>
/// 佣兵魂合成返回: the mercenary souls held now (a short count, then for each the fields of
/// MercenHunItemModel - int itemId, int mercenId, int currNum), kept in
/// HKMercenNetData.m_mercenHunNetData by soul item id; a count of 0 drops the soul. The code names
/// no field order.
/// </summary>
public class C103802_MercenHunHeCheng_Back
{
    public static void parseData()
    {
        HKMercenNetData netData = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance();
        int count = VelbeLio.HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            MercenHunItemModel hun = new MercenHunItemModel();
            hun.itemId = VelbeLio.HKNetWorkMessageBack.ReadInt();
            hun.mercenId = VelbeLio.HKNetWorkMessageBack.ReadInt();
            hun.currNum = VelbeLio.HKNetWorkMessageBack.ReadInt();
            if (hun.currNum > 0)
            {
                netData.m_mercenHunNetData[hun.itemId] = hun;
            }
            else
            {
                netData.m_mercenHunNetData.Remove(hun.itemId);
            }
        }
        HKMercenRedManager.ChangeRedForPackChange();
        netData.MercenRreshList();
    }
}
