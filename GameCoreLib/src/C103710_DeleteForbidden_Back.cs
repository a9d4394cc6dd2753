using VelbeLio;

/// <summary>
/// 移出黑名单返回 (ReqDeleteForbiddenById): the player's id, as the request sends it.
/// </summary>
public class C103710_DeleteForbidden_Back
{
    public static void parseData()
    {
        int _playerId = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKFriendsListDataManager>.GetInstance().forbiddenDict.Remove(_playerId);
    }
}
