using VelbeLio;

/// <summary>
/// 好友申请全部处理返回 (ReqMakingFriendHandlerAll): laid out as 103703 (a guess): the decision
/// (HKFriendInvateWindow sends 1 to accept all, 0 to decline all), then the players handled.
/// </summary>
public class C103716_MakingFriendHandlerAll_Back
{
    public static void parseData()
    {
        byte _result = HKNetWorkMessageBack.ReadByte();
        C103703_MakingFriendHandler_Back.Handle(_result == 1, C103701_FriendsList_Back.ReadPlayers(default(HKFriendVo.Tab_Style)));
    }
}
