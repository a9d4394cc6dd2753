/*
 * Stores the reply's greed byte on the Land of God manager, then refreshes the scene ranking
 * window's remaining count when GetWindow returns that window.
 */
using VelbeLio;

/// <summary>
/// 神陨之地：使用贪婪值返回
/// </summary>
public class C_107304_Syzd
{
    public static void parseData()
    {
        // Guessed: how many greed effects are left.
        HKSingletonInst<HKLandOfGodManager>.GetInstance().hasGreedyEffect = HKNetWorkMessageBack.ReadByte();
        HKUISceneRankingWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUISceneRankingWindow>(HKUIDefine.WindowType.SceneRankingWindow, false);
        // With no window, the value is still kept on the manager.
        if (win != null)
        {
            win.RefershLandOfGodLeft();
        }
    }
}
