using System.Collections.Generic;
using VelbeLio;

/// <summary>
/// 好友申请处理返回 (ReqMakingFriendHandler): the decision (0 accept, 1 reject, as the request sends
/// it), then the players handled, laid out as the list of 103701 (a guess). They leave the request
/// queue; accepted ones become friends.
/// </summary>
public class C103703_MakingFriendHandler_Back
{
    public static void parseData()
    {
        byte _result = HKNetWorkMessageBack.ReadByte();
        Handle(_result == 0, C103701_FriendsList_Back.ReadPlayers(default(HKFriendVo.Tab_Style)));
    }

    /// <summary>
    /// The handled requests leave the queue; the accepted players become friends.
    /// </summary>
    public static void Handle(bool _accepted, List<HKFriendVo> _players)
    {
        HKFriendsListDataManager data = HKSingletonMonoBehaviour<HKFriendsListDataManager>.GetInstance();
        for (int i = 0; i < _players.Count; i++)
        {
            data.RemoveInvite(_players[i].player_id);
            data.makingFriendTipList.Remove(_players[i].player_id);
            if (_accepted)
            {
                data.friendsDict[_players[i].player_id] = _players[i];
            }
        }
        HKEventController events = HKSingletonMonoBehaviour<HKEventController>.GetInstance();
        if (_accepted)
        {
            events.SendGlobleEvent(HKDispatcherEventDefine.Global_Friends_Add_Player_Back_Event, _players);
        }
        events.SendGlobleEvent(HKDispatcherEventDefine.Global_Friends_Delete_Invite_Back_Event, null);
    }
}
