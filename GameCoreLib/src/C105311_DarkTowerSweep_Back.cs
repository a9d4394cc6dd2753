using System.Collections.Generic;
using VelbeLio;

/// <summary>
/// 炼狱之塔扫荡(the reply to RequestDarkTowerSweep): the floor type (byte) and the floors swept (a
/// short count of ints), as SweepDic keeps them (a guess); the dark tower window's sweep panel
/// lists each floor's rewards.
/// </summary>
public class C105311_DarkTowerSweep_Back
{
    public static void parseData()
    {
        byte type = HKNetWorkMessageBack.ReadByte();
        List<int> floors = new List<int>();
        short count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            floors.Add(HKNetWorkMessageBack.ReadInt());
        }
        HKSingletonInst<HKDarkTowerManager>.GetInstance().SweepDic[type] = floors;
        HKUIDarkTowerWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIDarkTowerWindow>(HKUIDefine.WindowType.DarkTowerWindow);
        if (window != null)
        {
            window.sweep.gameObject.SetActive(true);
            window.sweep.ShowRewardItems();
        }
    }
}
