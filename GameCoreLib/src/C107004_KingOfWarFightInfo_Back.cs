using CatLib;
using ElnoDex;
using VelbeLio;

/// <summary>
/// 王者纷争战况(pushed in the war scene; the id is a guess, the one after the scene entry): my
/// score, the players in the scene and the revives left, in the order of FightInfoRefresh's
/// parameters (a guess).
/// </summary>
public class C107004_KingOfWarFightInfo_Back
{
    public static void parseData()
    {
        HKKingOfWarDataManager data = HKSingletonMonoBehaviour<HKKingOfWarDataManager>.GetInstance();
        data.fight_score = HKNetWorkMessageBack.ReadInt();
        data.scene_player_num = HKNetWorkMessageBack.ReadInt();
        data.reviveCount = HKNetWorkMessageBack.ReadInt();
        App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_KingOfWar_Fight_Info_Back_Event, null);
    }
}
