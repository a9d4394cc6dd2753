using VelbeLio;

/// <summary>
/// 全部删除返回 (ClearAllEmail): a count, then the ids of the mails deleted (the count is a short
/// as in the mail list; the layout is a guess).
/// </summary>
public class C100706_ClearAllEmail_Back
{
    public static void parseData()
    {
        short count = HKNetWorkMessageBack.ReadShort();
        HKContactsData mailData = HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().mailData;
        for (int i = 0; i < count; i++)
        {
            int _id = HKNetWorkMessageBack.ReadInt();
            mailData.MailList.RemoveAll(m => m.mail_id == _id);
        }
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.Global_Mail_Delete_Back_Event, null);
    }
}
