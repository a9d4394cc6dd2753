using VelbeLio;

/// <summary>
/// 场景buff消失: the reply to the touch request (ReqTouchBuff, 101405), which the server sends to
/// all in the scene (HKSceneBuffItem.Dead leaves the removal to it): the pickup of that id goes
/// (HKSceneBuffDataManager.RemoveSceneBuff). The field (int id, the touch's) is a guess.
/// </summary>
public class C101405_SceneBuffRemove_Back
{
    public static void parseData()
    {
        int _id = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKSceneBuffDataManager>.GetInstance().RemoveSceneBuff(_id);
    }
}
