using VelbeLio;

/// <summary>
/// 请求进入场景(the reply to RequestEnterScene, 107102): the scene id of the boss entered (int, a
/// guess: the argument of HKRiftDataManager.EnterScene, which keeps its boss config's id for the
/// team scene panel). The scene of the boss's kind then loads (config type 1 the rift, 2 the
/// infernal rift, 3 the noble rift: the kinds of HKRiftDefine.RiftType and the scenes
/// HKLoadSceneManager gives their states).
/// </summary>
public class C_Rift_107102_Back
{
    public static void parseData()
    {
        int sceneId = HKNetWorkMessageBack.ReadInt();
        HKRiftDataManager rifts = HKSingletonMonoBehaviour<HKRiftDataManager>.GetInstance();
        rifts.EnterScene(sceneId);
        table_liexi_boss_config boss = DataBaseManager<HKLiexiBossConfigDataManager, table_liexi_boss_config>.GetInstance().GetDataById(rifts.enterId);
        string scene = null;
        switch ((HKRiftDefine.RiftType)boss.type)
        {
            case HKRiftDefine.RiftType.RiftWin: scene = "HKScene_ShiKongLieXi"; break;
            case HKRiftDefine.RiftType.RiftInfernalWin: scene = "HKScene_Diyuliexi_01"; break;
            case HKRiftDefine.RiftType.RiftNobleWin: scene = "HKScene_Guizuliexi_01"; break;
        }
        if (scene != null)
        {
            HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName(scene);
        }
    }
}
