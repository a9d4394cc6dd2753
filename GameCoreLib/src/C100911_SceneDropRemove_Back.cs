using VelbeLio;

/// <summary>
/// 场景掉落被拾取: the drop of that id is collected: it flies to the hero and goes
/// (HKSceneDropItemDataManager.RemoveSceneDropItemL). The command id is a guess (a free id of the
/// fight group 1009xx, after the drop's 100910); so is the field, the drop's id as an int.
/// </summary>
public class C100911_SceneDropRemove_Back
{
    public static void parseData()
    {
        int _id = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKSceneDropItemDataManager>.GetInstance().RemoveSceneDropItemL(_id.ToString());
    }
}
