using VelbeLio;

/// <summary>
/// 读邮件(领取)返回 (ReadEmail): the mail's id, as the request sends it; the mail is read and its
/// attachment taken.
/// </summary>
public class C100702_ReadEmail_Back
{
    public static void parseData()
    {
        int _id = HKNetWorkMessageBack.ReadInt();
        MarkRead(_id);
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.Global_Mail_Get_Reward_Back_Event, null);
    }

    /// <summary>
    /// The kept mail with this id is read and its attachment taken.
    /// </summary>
    public static void MarkRead(int _id)
    {
        foreach (HKMailVo mail in HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().mailData.MailList)
        {
            if (mail.mail_id == _id)
            {
                mail.isRead = true;
                mail.isGetReward = true;
            }
        }
    }
}
