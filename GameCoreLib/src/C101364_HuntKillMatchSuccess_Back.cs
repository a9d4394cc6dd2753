using System.Collections.Generic;

/// <summary>
/// 猎杀匹配成功(pushed when the match is full; the id is a guess, the one after the scene entry):
/// the matched players, read as the join reply reads them. The matching tip shows them and the
/// hunt continues in the hunt rooms.
/// </summary>
public class C101364_HuntKillMatchSuccess_Back
{
    public static void parseData()
    {
        List<HKHuntKillRoleModel> list = C101361_HuntKillJoinMatch_Back.ReadRoles();
        HKHuntKillManager manager = HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance();
        manager.heroList = list;
        manager.huntKillMatchState = HKHuntKillDefine.HuntKillMatchState.MatchSuccess;
        manager.HuntKillMatchSuccess();
        HKUIHuntKillWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIHuntKillWindow>(HKUIDefine.WindowType.HuntKillWindow);
        if (window != null)
        {
            List<HKUIMatchSuccessPlayerModel> players = new List<HKUIMatchSuccessPlayerModel>();
            for (int i = 0; i < list.Count; i++)
            {
                HKUIMatchSuccessPlayerModel player = new HKUIMatchSuccessPlayerModel();
                player.occ = list[i].job;
                player.playerName = list[i].name;
                players.Add(player);
            }
            window.matchTip.MatchSuccessBack(players);
        }
    }
}
