/// <summary>
/// 断线与重连：记下网络是否断开；重连后服务器告知变身状态时，把玩家恢复到那个状态
/// </summary>
public class HKNetReconnectionManager
{
    /// <summary>
    /// 网络断开中（心跳超时到恢复之间）
    /// </summary>
    public static bool IsNetStop { get; private set; }

    public static void SetNetStop()
    {
        IsNetStop = true;
    }

    public static void SetNetStart()
    {
        IsNetStop = false;
    }

    /// <summary>
    /// 重连后服务器下发的变身状态：_state为变身状态id（0及以下、100、101是人形），_time为变身剩余时间。
    /// As C_100906_BianShen_Back does, a human state returns the player to human form and any other
    /// state transforms it for the time left; a missing or dead player is ignored.
    /// </summary>
    public static void SetNetStartBianshenPVP(sbyte _state, int _localId, int _time)
    {
        SetNetStart();
        HKPlayerL player = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().FindSpriteByLocalId(_localId + string.Empty) as HKPlayerL;
        if (null == player || player.IsDead())
        {
            return;
        }
        if (_state <= 0 || _state == 100 || _state == 101)
        {
            player.ResumeHuman();
        }
        else
        {
            player.TurnPlayerState((HKSpriteDefine.HKPlayerState)_state, _time, true);
        }
    }
}
