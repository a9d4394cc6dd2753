/// <summary>
/// 等待窗口(HKWaittingWindowTools.openWaittingWindow)的倒计时秒数，按等待的事情区分
/// </summary>
public class WaittingType
{
    // Guessed: how long the star-up waits for the server before the window closes.
    public const int waitting_mercen_starUp = 5;
}
