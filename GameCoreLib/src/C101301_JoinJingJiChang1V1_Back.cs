using VelbeLio;

/// <summary>
/// 参加1V1的回复(joinJingJiChang1V1): the server took the join, the player is matching. It carries
/// no fields (a guess: nothing in the code names any).
/// </summary>
public class C101301_JoinJingJiChang1V1_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().closeWaittingWindow();
        HKSingletonMonoBehaviour<HKJingJiChang1V1Manager>.GetInstance().Matching_Back();
    }
}
