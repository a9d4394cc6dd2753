/// <summary>
/// 坐骑（特殊皮肤）激活/升星返回. The code names no field order: read in the order of
/// HKRareMountsDataManager.MountSpicalUpBack's parameters, the byte type (1 activated, 2 starred up)
/// then the HKRareMountSpeicalModel's fields: int skin id and long lastTime (widths are guesses).
/// </summary>
public class C104504_MountUpStar_Back
{
    public static void parseData()
    {
        int type = VelbeLio.HKNetWorkMessageBack.ReadByte();
        HKRareMountSpeicalModel model = new HKRareMountSpeicalModel();
        model.id = VelbeLio.HKNetWorkMessageBack.ReadInt();
        model.lastTime = VelbeLio.HKNetWorkMessageBack.ReadLong();
        model.receiveTime = System.DateTime.Now;
        HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().MountSpicalUpBack(type, model);
    }
}
