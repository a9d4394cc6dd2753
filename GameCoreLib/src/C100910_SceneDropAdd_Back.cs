using VelbeLio;

/// <summary>
/// 场景掉落出现: a drop the server manages lands in the scene (HKSceneDropItemDataManager.AddSceneDropItemL,
/// the overload of A* cells). The command id is a guess (a free id of the fight group 1009xx); so is
/// the field order, that of the method's parameters: int id (the manager keys it by its text), int
/// A* x, int A* z, int item id, int count, bool can be picked up, bool flies in, short A* x and z it
/// flies from.
/// </summary>
public class C100910_SceneDropAdd_Back
{
    public static void parseData()
    {
        int _id = HKNetWorkMessageBack.ReadInt();
        int _x = HKNetWorkMessageBack.ReadInt();
        int _z = HKNetWorkMessageBack.ReadInt();
        int _itemId = HKNetWorkMessageBack.ReadInt();
        int _itemNum = HKNetWorkMessageBack.ReadInt();
        bool _isPickup = HKNetWorkMessageBack.ReadBool();
        bool _showFly = HKNetWorkMessageBack.ReadBool();
        short _fromX = HKNetWorkMessageBack.ReadShort();
        short _fromZ = HKNetWorkMessageBack.ReadShort();
        HKSingletonMonoBehaviour<HKSceneDropItemDataManager>.GetInstance().AddSceneDropItemL(_id.ToString(), _x, _z, _itemId, _itemNum, _isPickup, _showFly, _fromX, _fromZ);
    }
}
