using XLua;

/// <summary>
/// 合服连充豪礼的请求与返回。
/// The request id is a guess: no code names it.
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class HKRequestWALianChongHaoLiManager
{
    /// <summary>
    /// 领取一档奖励
    /// </summary>
    public static void RequestHefuReceive(int _id)
    {
        HKRequestManager.getInstance().SendParams(109104, _id);
    }

    /// <summary>
    /// 合服活动开启时服务器发来的轮次
    /// </summary>
    public static void SetHefuLianChongActiviteInit(int _openRound)
    {
        HKSingletonMonoBehaviour<HKHefuDataManager>.GetInstance().SetLianChongActiviteInit(_openRound);
    }
}
