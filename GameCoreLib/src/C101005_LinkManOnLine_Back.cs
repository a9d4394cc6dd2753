/*
 * Only logs the contact online-status reply; reads no message fields.
 */
using VelbeLio;

public class C101005_LinkManOnLine_Back
{
    public static void parseData()
    {
        HKDebug.Log("联系人在线状态返回", "g");
    }
}
