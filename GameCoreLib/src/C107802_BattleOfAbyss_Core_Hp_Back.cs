/*
 * Updates a core crystal tower's hp. A camp byte equal to HKScene_BattleOfAbyss.campType writes
 * hp_percent_1, and any other value writes hp_percent_2.
 */
using CatLib;
using ElnoDex;
using VelbeLio;

/// <summary>
/// 
/// 城堡 血量更新
/// 
/// </summary>
public class C107802_BattleOfAbyss_Core_Hp_Back
{
    public static void parseData()
    {
        int campType = HKNetWorkMessageBack.ReadByte();           //阵营类型
        float hp_percent = HKNetWorkMessageBack.ReadFloat();       //百分比
        HKDebug.Log("深渊战场 核心水晶塔 血量更新:"+campType+"|"+hp_percent);

        if(campType==HKScene_BattleOfAbyss.campType)
        {
            HKSingletonMonoBehaviour<HKBattleOfAbyssDataManager>.GetInstance().hp_percent_1 = hp_percent;
        }
        else
        {
            HKSingletonMonoBehaviour<HKBattleOfAbyssDataManager>.GetInstance().hp_percent_2 = hp_percent;
        }

        // The event carries no payload; listeners read the percents back from the data manager.
        App.Make<ElnoDex.IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_BattleOfAbyss_Core_Hp_Change_Event, null);

    }
}
