/// <summary>
/// 法冠注灵返回: the highest unlocked page, then the entries infused (a short count, then for each
/// the fields of HKZhulingDataManager.SetZhulingData - id, level, exp - and the exp gained with its
/// crit flag, which float above the entry). The code names no field order; it is a guess.
/// </summary>
public class C108704_FaguanZhuling_Back
{
    public static void parseData()
    {
        HKZhulingDataManager manager = HKSingletonMonoBehaviour<HKZhulingDataManager>.GetInstance();
        manager.CurrZhulingUnlockStage = VelbeLio.HKNetWorkMessageBack.ReadInt();
        int count = VelbeLio.HKNetWorkMessageBack.ReadShort();
        System.Collections.Generic.List<string> flies = new System.Collections.Generic.List<string>();
        for (int i = 0; i < count; i++)
        {
            int id = VelbeLio.HKNetWorkMessageBack.ReadInt();
            int level = VelbeLio.HKNetWorkMessageBack.ReadInt();
            int exp = VelbeLio.HKNetWorkMessageBack.ReadInt();
            int addExp = VelbeLio.HKNetWorkMessageBack.ReadInt();
            bool crit = VelbeLio.HKNetWorkMessageBack.ReadBool();
            manager.SetZhulingData(id, level, exp);
            flies.Add(string.Format("{0}_{1}_{2}", id, addExp, crit ? 1 : 0));
        }
        C108702_FaguanUpLevel_Back.RefreshWindow();
        // The gained exp floats over the redrawn entries.
        for (int i = 0; i < flies.Count; i++)
        {
            HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.FaguanZhulingExpFly, flies[i]);
        }
    }
}
