using VelbeLio;

/// <summary>
/// 炼狱之塔界面数据(the reply to RequestEnterTowerUI): the tower (byte, as requested), then its
/// progress in the order of HKDarkTowerInfo's fields (a guess): floor type (byte), best floor,
/// current floor. Kept by HKDarkTowerManager and shown by the dark tower window.
/// </summary>
public class C105301_EnterTowerUI_Back
{
    public static void parseData()
    {
        HKDarkTowerManager manager = HKSingletonInst<HKDarkTowerManager>.GetInstance();
        manager.nowType = (HKDarkTowerDefine.TowerType)HKNetWorkMessageBack.ReadByte();
        manager.nowTowerInfo.currentType = (HKDarkTowerDefine.DarkTowerPattern)HKNetWorkMessageBack.ReadByte();
        manager.nowTowerInfo.maxFloor = HKNetWorkMessageBack.ReadInt();
        manager.nowTowerInfo.currentFloor = HKNetWorkMessageBack.ReadInt();
        HKUIDarkTowerWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIDarkTowerWindow>(HKUIDefine.WindowType.DarkTowerWindow);
        if (window != null)
        {
            window.RefreshFloor();
        }
    }
}
