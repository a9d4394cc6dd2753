/// <summary>
/// 请求切换主角的战斗模式（和平、联盟……），服务器确认后再改主角的 fightMode
/// </summary>
public class HKRequestPlayerFightModeManager
{
    /// <summary>
    /// 切换战斗模式的协议号（推测：调用方没有给出）
    /// </summary>
    public const int REQ_CHANGE_FIGHT_MODE = 100930;

    public static void RequestChangeFightMode(HKFightModeDefine.FightMode _fightMode)
    {
        // The fight mode is sent as its one-byte value, so an enum value above 255 would wrap when
        // cast; no reply is awaited here.
        HKRequestManager.getInstance().SendParams(REQ_CHANGE_FIGHT_MODE, new object[] { (byte)_fightMode });
    }
}
