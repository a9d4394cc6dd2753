/// <summary>
/// 复活相关的请求：请求复活（付费或免费）、请求退出复活倒计时
/// </summary>
public class HKRequestReviveManager
{
    /// <summary>
    /// 复活请求的协议号。请求与回复共用一个号（如 106401），回复是 C_100924_Player_Revive，所以这里取 100924（推测）
    /// </summary>
    public const int REQ_REVIVE = 100924;

    /// <summary>
    /// 退出倒计时（回城）请求的协议号（推测：调用方没给出；取复活一组里没有请求或回复用的号，回复同号，C100927_ExitCountdown_Back）
    /// </summary>
    public const int REQ_EXIT_COUNTDOWN = 100927;

    /// <summary>
    /// 请求复活；_isCost 为 true 时是花钻石原地复活，false 是免费复活
    /// </summary>
    public static void RequestRevive(bool _isCost)
    {
        HKRequestManager.getInstance().SendParams(REQ_REVIVE, new object[] { (byte)(_isCost ? 1 : 0) });
    }

    /// <summary>
    /// 请求结束复活倒计时（退出当前战斗场景）
    /// </summary>
    public static void RequestExitCountdown()
    {
        HKRequestManager.getInstance().SendParams(REQ_EXIT_COUNTDOWN, new object[] { });
    }
}
