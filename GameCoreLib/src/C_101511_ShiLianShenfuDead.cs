/*
 * Reads one byte of HP for the shenfu and passes it to the trial manager.
 */
using VelbeLio;

public class C_101511_ShiLianShenfuDead
{
    public static void parseData()
    {
        var hp = HKNetWorkMessageBack.ReadByte();
        HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().ChangeShenfuHP(hp);
    }
}
