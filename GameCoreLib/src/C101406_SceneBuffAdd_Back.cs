using VelbeLio;

/// <summary>
/// 场景buff出现: the server places a scene buff pickup (HKSceneBuffDataManager.AddSceneSpriteBuff);
/// the hero's touch asks for it (101405). The command id is a guess (no file names the reply that
/// places one: the id after the touch request 101405, in the buff group 1014xx); so is the field
/// order, that of AddSceneSpriteBuff's parameters: int id, int A* x, int A* z, string model path.
/// </summary>
public class C101406_SceneBuffAdd_Back
{
    public static void parseData()
    {
        int _id = HKNetWorkMessageBack.ReadInt();
        int _x = HKNetWorkMessageBack.ReadInt();
        int _z = HKNetWorkMessageBack.ReadInt();
        string _avatar = HKNetWorkMessageBack.ReadString();
        HKSingletonMonoBehaviour<HKSceneBuffDataManager>.GetInstance().AddSceneSpriteBuff(_id, _x, _z, _avatar);
    }
}
