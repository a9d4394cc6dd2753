/// <summary>
/// 进入王者纷争战场(the reply to ReqKingOfWarEntryScene, sent in the sign-up phase): the war
/// scene loads. No fields (a guess).
/// </summary>
public class C107003_KingOfWarEntryScene_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName("HKScene_Wangzhefenzheng");
    }
}
