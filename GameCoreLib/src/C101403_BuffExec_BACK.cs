/// <summary>
/// C101403_BuffExec_BACK
/// 服务器通知执行了某个buff的效果
/// </summary>
public class C101403_BuffExec_BACK
{
    /// <summary>
    /// Field order is sprite id, buff id, then level.
    /// </summary>
    public static void parseData()
    {
        int spriteId = VelbeLio.HKNetWorkMessageBack.ReadInt();
        //buff Id
        int buffId = VelbeLio.HKNetWorkMessageBack.ReadInt();
        //buff 等级
        byte buffLevel = VelbeLio.HKNetWorkMessageBack.ReadByte();
    }
}
