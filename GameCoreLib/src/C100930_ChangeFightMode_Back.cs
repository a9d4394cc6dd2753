using VelbeLio;

/// <summary>
/// 切换战斗模式返回 (HKRequestPlayerFightModeManager.RequestChangeFightMode): the server confirms the
/// hero's fight mode; the hero takes it and the mode window shows it (ChangeFightModeBack). The
/// command id is the request's (itself a guess there); the field, the mode as the request sends it
/// (byte), is a guess too.
/// </summary>
public class C100930_ChangeFightMode_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.fightMode = (HKFightModeDefine.FightMode)HKNetWorkMessageBack.ReadByte();
        HKUIPlayerFightModeWin window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIPlayerFightModeWin>(HKUIDefine.WindowType.PlayerFightModeWin, false);
        if (null != window)
        {
            window.ChangeFightModeBack();
        }
    }
}
