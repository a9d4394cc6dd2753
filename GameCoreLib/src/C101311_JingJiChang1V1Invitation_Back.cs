using VelbeLio;

/// <summary>
/// 有人邀请我1v1(pushed after another player's InvitaionOtherPlayer): the inviter's id and name,
/// in the order of InvitationAsk_Back's parameters (a guess).
/// </summary>
public class C101311_JingJiChang1V1Invitation_Back
{
    public static void parseData()
    {
        int id = HKNetWorkMessageBack.ReadInt();
        string name = HKNetWorkMessageBack.ReadString();
        HKSingletonMonoBehaviour<HKJingJiChang1V1Manager>.GetInstance().InvitationAsk_Back(id, name);
    }
}
