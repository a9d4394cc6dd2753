using System.Collections.Generic;
using VelbeLio;

/// <summary>
/// 好友列表返回 (ReqFriendsListDataByTab): the tab (1 my friends, 2 enemies, 3 blacklist, as the
/// request names them), a count, then each player as HKFriendInfoCommand reads one (the count's
/// width is a guess). The tab's list is replaced; the friends window hears of it.
/// </summary>
public class C103701_FriendsList_Back
{
    public static void parseData()
    {
        byte _tab = HKNetWorkMessageBack.ReadByte();
        List<HKFriendVo> list = ReadPlayers((HKFriendVo.Tab_Style)_tab);
        HKFriendsListDataManager data = HKSingletonMonoBehaviour<HKFriendsListDataManager>.GetInstance();
        Dictionary<int, HKFriendVo> dict = _tab == 1 ? data.friendsDict : data.forbiddenDict;
        dict.Clear();
        for (int i = 0; i < list.Count; i++)
        {
            dict[list[i].player_id] = list[i];
        }
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.Global_Friends_Add_Player_Back_Event, list);
    }

    /// <summary>
    /// A byte count, then the players (HKFriendInfoCommand.parsePlayerInfoData), as the 1037xx
    /// replies send a list of players.
    /// </summary>
    public static List<HKFriendVo> ReadPlayers(HKFriendVo.Tab_Style _tabStyle)
    {
        int count = HKNetWorkMessageBack.ReadByte();
        List<HKFriendVo> list = new List<HKFriendVo>();
        for (int i = 0; i < count; i++)
        {
            list.Add(HKFriendInfoCommand.parsePlayerInfoData(_tabStyle));
        }
        return list;
    }
}
