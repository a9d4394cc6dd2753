/// <summary>
/// 邮件详情返回 (reqEmailDetailInfo): the mail, laid out as one mail of the mail list
/// (HKMailBaseCommand.parseSingleMailData); it replaces the kept mail and the mail window shows it.
/// </summary>
public class C100708_EmailDetailInfo_Back
{
    public static void parseData()
    {
        HKMailVo _vo = HKMailBaseCommand.parseSingleMailData();
        HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().AppendChat(_vo);
        HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().mailData.OrderList();
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.Global_Mail_Detail_Info_Back_Event, _vo);
    }
}
