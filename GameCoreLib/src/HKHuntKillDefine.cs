/// <summary>
/// 猎杀玩法定义
/// </summary>
public class HKHuntKillDefine
{
    public enum HuntKillMatchState
    {
        None,
        Matching,
        MatchSuccess,
    }

    /// <summary>
    /// 房间，窗口以(序号+1)转成房间
    /// </summary>
    public enum HuntKillRoom
    {
        /// <summary>
        /// Numbering starts at 1, so window index 0 becomes room A and index 3 becomes room D.
        /// </summary>
        A = 1,
        B = 2,
        C = 3,
        D = 4,
    }
}
