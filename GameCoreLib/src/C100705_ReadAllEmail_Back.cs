using VelbeLio;

/// <summary>
/// 全部领取返回 (ReadAllEmail): a count, then the ids of the mails read and taken (the count is a
/// short as in the mail list; the layout is a guess).
/// </summary>
public class C100705_ReadAllEmail_Back
{
    public static void parseData()
    {
        short count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            C100702_ReadEmail_Back.MarkRead(HKNetWorkMessageBack.ReadInt());
        }
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.Global_Mail_Get_Reward_Back_Event, null);
    }
}
