using VelbeLio;

/// <summary>
/// 战旗出现: a flag placed in the scene (HKTakeFlagDataManager.AddTakeFlagEnterMap); the hero asks
/// to take it with 106401. The command id is a guess (no file names it: a free id of the collection
/// group 1064xx, after 106406); so is the field order, that of the method's parameters: int flag id
/// (the id 106401 sends), int A* x, int A* z, byte power (HKTakeFlagDefine.flagPowerType).
/// </summary>
public class C106407_TakeFlagAdd_Back
{
    public static void parseData()
    {
        int _id = HKNetWorkMessageBack.ReadInt();
        int _x = HKNetWorkMessageBack.ReadInt();
        int _z = HKNetWorkMessageBack.ReadInt();
        HKTakeFlagDefine.flagPowerType _powerType = (HKTakeFlagDefine.flagPowerType)HKNetWorkMessageBack.ReadByte();
        HKSingletonMonoBehaviour<HKTakeFlagDataManager>.GetInstance().AddTakeFlagEnterMap(_id.ToString(), _x, _z, _powerType);
    }
}
