using XLua;

/// <summary>
/// 跨服战(Kuafuzhan)的请求。
/// The request ids are a guess: no code names them.
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class HKRequestKuafuzhanManager
{
    /// <summary>
    /// 进入跨服战场景
    /// </summary>
    public static void RequestEnterScene()
    {
        HKRequestManager.getInstance().SendParams(110101, new object[] { });
    }

    /// <summary>
    /// 打开神像界面时请求神像数据
    /// </summary>
    public static void RequestShenxiangWin()
    {
        HKRequestManager.getInstance().SendParams(110102, new object[] { });
    }

    /// <summary>
    /// 领取Boss宝箱
    /// </summary>
    public static void RequestBossRewardReceive(HKKuafuzhanDefine.BossRewardType _type)
    {
        HKRequestManager.getInstance().SendParams(110103, (byte)_type);
    }
}
