using VelbeLio;

/// <summary>
/// 进入塔(the reply to RequestEnterTower): the floor entered (int, a guess); the tower's scene
/// loads (the dark tower HKScenes_C3S7, the gem tower, tower 2, HKScenes_Shilianta_01).
/// </summary>
public class C105303_EnterTower_Back
{
    public static void parseData()
    {
        HKDarkTowerManager manager = HKSingletonInst<HKDarkTowerManager>.GetInstance();
        manager.nowTowerInfo.currentFloor = HKNetWorkMessageBack.ReadInt();
        string scene = (int)manager.nowType == 2 ? "HKScenes_Shilianta_01" : "HKScenes_C3S7";
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName(scene);
    }
}
