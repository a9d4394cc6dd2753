using VelbeLio;

/// <summary>
/// 取消匹配的回复(reqCancelMatching): back to the menu. It carries no fields (a guess).
/// </summary>
public class C101307_CancelMatching_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().closeWaittingWindow();
        HKSingletonMonoBehaviour<HKJingJiChang1V1Manager>.GetInstance().CancelMatching_Back();
    }
}
