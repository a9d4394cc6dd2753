using VelbeLio;

/// <summary>
/// 好友在线状态: a friend came online or went off (HKFriendsListDataManager.ChangeOnLineState); the
/// friends window redraws its list on Global_Friends_OnLine_State_Change_Event, with the player's id.
/// The id (of the friend group 1037xx) and the layout (int player id, bool online: the method's
/// arguments) are a guess.
/// </summary>
public class C103711_FriendOnLine_Back
{
    public static void parseData()
    {
        int playerId = HKNetWorkMessageBack.ReadInt();
        bool onLine = HKNetWorkMessageBack.ReadBool();
        HKSingletonMonoBehaviour<HKFriendsListDataManager>.GetInstance().ChangeOnLineState(playerId, onLine);
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.Global_Friends_OnLine_State_Change_Event, playerId);
    }
}
