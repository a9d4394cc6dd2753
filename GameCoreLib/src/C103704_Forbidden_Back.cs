using System.Collections.Generic;

/// <summary>
/// 拉入黑名单返回 (ReqForbiddenById/ByName): the players blocked, laid out as the list of 103701
/// (a guess). They join the blacklist and leave the friends.
/// </summary>
public class C103704_Forbidden_Back
{
    public static void parseData()
    {
        List<HKFriendVo> list = C103701_FriendsList_Back.ReadPlayers((HKFriendVo.Tab_Style)3);
        HKFriendsListDataManager data = HKSingletonMonoBehaviour<HKFriendsListDataManager>.GetInstance();
        for (int i = 0; i < list.Count; i++)
        {
            data.forbiddenDict[list[i].player_id] = list[i];
            if (data.friendsDict.Remove(list[i].player_id))
            {
                HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.Global_Friends_Delete_Player_Back_Event, list[i].player_id);
            }
        }
    }
}
