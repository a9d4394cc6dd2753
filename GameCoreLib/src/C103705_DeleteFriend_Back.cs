using VelbeLio;

/// <summary>
/// 删除好友返回 (ReqDeleteFriendById/ByName): a count, then the ids of the friends removed (the
/// layout is a guess).
/// </summary>
public class C103705_DeleteFriend_Back
{
    public static void parseData()
    {
        int count = HKNetWorkMessageBack.ReadByte();
        for (int i = 0; i < count; i++)
        {
            int _playerId = HKNetWorkMessageBack.ReadInt();
            HKSingletonMonoBehaviour<HKFriendsListDataManager>.GetInstance().friendsDict.Remove(_playerId);
            HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.Global_Friends_Delete_Player_Back_Event, _playerId);
        }
    }
}
