using VelbeLio;

/// <summary>
/// 进入副本(the reply to reqInstanceEnter, and to reqInstanceTryAgain through C101108): the
/// instance and its config, read as the request sends them (a guess); a fresh stage record is made
/// for the run and the instance scene loads.
/// </summary>
public class C101101_InstanceEnter_Back
{
    public static void parseData()
    {
        int instanceId = HKNetWorkMessageBack.ReadInt();
        int configId = HKNetWorkMessageBack.ReadInt();
        // A new data object for each entry, so no drops or timer from an earlier run carry over.
        HKGuanQiaPlay.Instance.data = new GuanQiaPlayData();
        HKGuanQiaPlay.Instance.data.dituId = instanceId;
        HKGuanQiaPlay.Instance.data.guanQiaId = configId;
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName("HKScene_GameInstance");
    }
}
