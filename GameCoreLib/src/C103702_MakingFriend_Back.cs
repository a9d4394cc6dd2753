using System.Collections.Generic;

/// <summary>
/// 好友申请 (the reply to ReqMakingFriendByID/ByName reaches the players asked): the players who
/// ask to be friends, laid out as the list of 103701 (a guess). They join the request queue and its
/// reminder, and the main menu's friend-request button is refreshed.
/// </summary>
public class C103702_MakingFriend_Back
{
    public static void parseData()
    {
        List<HKFriendVo> list = C103701_FriendsList_Back.ReadPlayers(default(HKFriendVo.Tab_Style));
        HKFriendsListDataManager data = HKSingletonMonoBehaviour<HKFriendsListDataManager>.GetInstance();
        for (int i = 0; i < list.Count; i++)
        {
            data.RemoveInvite(list[i].player_id);
            data.makingFriendsQueue.Add(list[i]);
            if (!data.makingFriendTipList.Contains(list[i].player_id))
            {
                data.makingFriendTipList.Add(list[i].player_id);
            }
        }
        CatLib.App.Make<ElnoDex.IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Globle_MenuWindow_Refresh_Btn_State_Event, HKModuleDefine.moduleType.FriendInvite);
    }
}
