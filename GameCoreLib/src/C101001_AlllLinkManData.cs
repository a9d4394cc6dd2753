/// <summary>
/// Only logs the initial all-contacts reply; reads no message fields.
/// </summary>
public class C101001_AlllLinkManData
{
    public static void parseData()
    {
        HKDebug.Log("刚开始所有联系人数据返回", "g");
    }
}
