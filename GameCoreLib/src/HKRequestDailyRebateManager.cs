using XLua;

/// <summary>
/// 每日返利的请求。
/// The request ids are a guess: no code names them (109109/109110, ids no other
/// request or parser uses; 109201/109202 are the wing inlay requests').
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class HKRequestDailyRebateManager
{
    /// <summary>
    /// 领取某天的每日奖励
    /// </summary>
    public static void RequestReceive(int _day)
    {
        HKRequestManager.getInstance().SendParams(109109, _day);
    }

    /// <summary>
    /// 领取某天的宝箱
    /// </summary>
    public static void RequestReceiveBox(int _day)
    {
        HKRequestManager.getInstance().SendParams(109110, _day);
    }
}
