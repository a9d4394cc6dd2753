/*
 * Reads the boss HP as a long and writes it to the scene's shared shenfu data, but only while the
 * trial scene is loaded.
 */
using VelbeLio;

public class C_101506_UpdateBossHP
{
    public static void parseData()
    {
        long hp = HKNetWorkMessageBack.ReadLong();

        if (HKToolsUtil.GetCurrentSceneNameByRuntime() != "HKScene_ShiLianZhiDi")
            return;

        HKScene_ShiLianZhiDi.shenfu.Data.HP = hp;
    }
}
