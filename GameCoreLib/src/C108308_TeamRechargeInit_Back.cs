using System.Collections.Generic;
using VelbeLio;

/// <summary>
/// 组队充值的状态 (HKDailyGiftDataManager.TeamRechargeInit): the hero's own top-up today (int),
/// short count, then each tier as HKTeamRechargeServerModel's fields: id (int), players reached
/// (int), claimed (byte 1). The id 108308 and the layout are guesses: nothing in the code names them.
/// </summary>
public class C108308_TeamRechargeInit_Back
{
    public static void parseData()
    {
        int _money = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().TeamRechargeInit(_money, ReadModels());
    }

    /// <summary>short count, then each HKTeamRechargeServerModel (id, currNum, AlreadyReceived).</summary>
    public static Dictionary<int, HKTeamRechargeServerModel> ReadModels()
    {
        Dictionary<int, HKTeamRechargeServerModel> _dic = new Dictionary<int, HKTeamRechargeServerModel>();
        short _count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < _count; i++)
        {
            HKTeamRechargeServerModel _model = new HKTeamRechargeServerModel();
            _model.id = HKNetWorkMessageBack.ReadInt();
            _model.currNum = HKNetWorkMessageBack.ReadInt();
            _model.AlreadyReceived = HKNetWorkMessageBack.ReadByte() == 1;
            _dic[_model.id] = _model;
        }
        return _dic;
    }
}
