using VelbeLio;

/// <summary>
/// FaceBook 登录是否开启: one bool. The id 103307 (a free id of the activities' 1033xx group) and
/// the layout are guesses. HKActivityDataManager.SetFaceBookActive keeps it and tells the menu to
/// refresh the FaceBook button.
/// </summary>
public class C103307_FaceBookActive_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().SetFaceBookActive(HKNetWorkMessageBack.ReadBool());
    }
}
