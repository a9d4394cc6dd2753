/// <summary>
/// 推荐好友列表返回 (ReqAutoMakingFriendList): the players recommended, laid out as the list of
/// 103701 (a guess); the search window shows them.
/// </summary>
public class C103709_AutoMakingFriendList_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.Global_Player_Search_Recommend_Back_Event, C103701_FriendsList_Back.ReadPlayers(default(HKFriendVo.Tab_Style)));
    }
}
