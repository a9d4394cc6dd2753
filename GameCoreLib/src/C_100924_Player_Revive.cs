/*
 * Handles the reply to a chosen revive type. It first closes the exit countdown window. In the
 * HKScene_Wangzhefenzheng scene it also lowers the stored revive count and raises a global event,
 * and for type 0 it only shows the fight window's revive tip and mask. Otherwise the player revive
 * window is opened and given the type.
 */
using CatLib;
using ElnoDex;
using VelbeLio;
/// <summary>
/// C_100924_Player_Revive
/// 选择复活方式返回
/// </summary>
public class C_100924_Player_Revive
{
    public static void parseData()
    {
        int type = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ExitCountdownWindow);
        if (GameCoreLib.Main.currentSceneName == "HKScene_Wangzhefenzheng")
        {
            HKSingletonMonoBehaviour<HKKingOfWarDataManager>.GetInstance().reviveCount--;
            App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_KingOfWar_Fight_Info_Back_Event);
            if (type == 0)//原地复活，倒计时结束后，由服务器通知复活。
            {
                var window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKKingOfWarFightUIWindow>(HKUIDefine.WindowType.KingOfWarFightUI, false);
                if (null != window)
                {
                    window.ShowReviveTip();
                    window.ShowReviveMask();
                }
                return;
            }
           
        }
        // Reached for any type outside that scene and for nonzero types inside it.
        var reviveWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKPlayerReviveWindow>(HKUIDefine.WindowType.PlayerReviveWindow, false);
        reviveWindow.SetData(type);
    }
}
