/// <summary>
/// 退出副本回城(the reply to reqinstanceGoCity): the main city loads. No fields (a guess).
/// </summary>
public class C101105_InstanceGoCity_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName("HKScene_MainCity");
    }
}
