using VelbeLio;

/// <summary>
/// 神陨之地：进入玩家副本
/// </summary>
public class C_107306_Syzd
{
    public static void parseData()
    {
        // Guessed order: the instance id and the difficulty entered; the scene is the world boss
        // map, which HKScene_ShenyunZhidi sets up.
        int instanceId = HKNetWorkMessageBack.ReadInt();
        int diff = HKNetWorkMessageBack.ReadByte();
        HKLandOfGodManager manager = HKSingletonInst<HKLandOfGodManager>.GetInstance();
        manager.nowSelectedData = DataBaseManager<HKSyzdConfigManager, table_syzd_config>.GetInstance().GetDataByInstanceIDAndDiffLevel(instanceId, diff);
        manager.isNormalEnter = true;
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName("HKScene_WorldBoss02");
    }
}
