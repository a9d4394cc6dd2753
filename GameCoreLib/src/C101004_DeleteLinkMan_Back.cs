/*
 * Only logs the delete-contact reply; reads no message fields.
 */
using VelbeLio;
public class C101004_DeleteLinkMan_Back
{
    public static void parseData()
    {
        HKDebug.Log("删除联系人返回", "g");
    }
}
