using VelbeLio;

/// <summary>
/// 战场信息(pushed in the battlefield; the id is a guess): shown at the fight window's top right,
/// read in the order of SetTopRgith's parameters (a guess): open (bool), seconds to open, big and
/// small statues left, seconds to the boss refresh.
/// </summary>
public class C110104_KuafuzhanSceneInfo_Back
{
    public static void parseData()
    {
        bool isOpen = HKNetWorkMessageBack.ReadBool();
        int countDown = HKNetWorkMessageBack.ReadInt();
        int bigLastNum = HKNetWorkMessageBack.ReadInt();
        int smallLastNum = HKNetWorkMessageBack.ReadInt();
        int bossRefreshCountDown = HKNetWorkMessageBack.ReadInt();
        HKUIKuafuzhanFightWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIKuafuzhanFightWindow>(HKUIDefine.WindowType.KuafuzhanFightWindow);
        if (window != null)
        {
            window.SetTopRgith(isOpen, countDown, bigLastNum, smallLastNum, bossRefreshCountDown);
        }
    }
}
