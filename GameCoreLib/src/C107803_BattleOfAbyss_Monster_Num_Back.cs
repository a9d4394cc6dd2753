/*
 * Updates a camp's soldier count the same way. The scene's own camp writes soldier_num_1 and any
 * other camp byte writes soldier_num_2, then a payload-free event tells listeners to read the
 * manager.
 */
using CatLib;
using VelbeLio;
/// <summary>
/// 
/// 兵数量
/// 
/// </summary>
public class C107803_BattleOfAbyss_Monster_Num_Back
{
    public static void parseData()
    {
        int campType = HKNetWorkMessageBack.ReadByte();           //阵营类型
        int num = HKNetWorkMessageBack.ReadInt();                 //数量
        if(campType==HKScene_BattleOfAbyss.campType)
        {
            HKSingletonMonoBehaviour<HKBattleOfAbyssDataManager>.GetInstance().soldier_num_1 = num;
            
        }
        else
        {
            HKSingletonMonoBehaviour<HKBattleOfAbyssDataManager>.GetInstance().soldier_num_2 = num;
        }
        App.Make<ElnoDex.IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_BattleOfAbyss_Monster_Num_Change_Event, null);
    }
}
