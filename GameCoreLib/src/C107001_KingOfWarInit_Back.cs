using CatLib;
using ElnoDex;
using VelbeLio;

/// <summary>
/// 王者纷争初始化数据(the reply to ReqKingOfWarInit). The code names no field order: they are read
/// in the order of HKKingOfWarDataManager's fields (a guess): level needed, the phase (byte,
/// 王者纷争计时阶段) and its seconds left, the opening hours text, then the last winner (occupation,
/// name, avatar ids, wing, divine weapon) and the reward title and divine weapon.
/// </summary>
public class C107001_KingOfWarInit_Back
{
    public static void parseData()
    {
        HKKingOfWarDataManager data = HKSingletonMonoBehaviour<HKKingOfWarDataManager>.GetInstance();
        data.lv_limit = HKNetWorkMessageBack.ReadInt();
        C107002_KingOfWarTime_Back.ReadCountDown();
        data.time_range = HKNetWorkMessageBack.ReadString();
        data.winner_player_occ = HKNetWorkMessageBack.ReadInt();
        data.winner_player_name = HKNetWorkMessageBack.ReadString();
        data.winner_avatar = HKNetWorkMessageBack.ReadString();
        data.winner_wing_id = HKNetWorkMessageBack.ReadInt();
        data.winner_shenbing_id = HKNetWorkMessageBack.ReadInt();
        data.reward_title_id = HKNetWorkMessageBack.ReadInt();
        data.reward_shen_bing_id = HKNetWorkMessageBack.ReadInt();
        App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_KingOfWar_Data_Init_Back_Event, null);
    }
}
