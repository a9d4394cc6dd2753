using VelbeLio;

/// <summary>
/// 精彩活动累充/累消各档的进度与状态: short count, then each tier in the order of HKRechargeAddUpVo's
/// fields: id (int), progress (float), state (byte, HKRechargeAddUpVo.ProgressState); tiers of
/// either list (HKWonderfulActivityDataManager.leiChongList / leiXiaoList) are found by id, an
/// unknown id is skipped. Global_Recharge_AddUp_Init_Back tells the wonderful hub. The id 108101
/// (the cumulative recharge claims' group, 108103) and the layout are guesses.
/// </summary>
public class C108101_RechargeAddUpState_Back
{
    public static void parseData()
    {
        short _count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < _count; i++)
        {
            int _id = HKNetWorkMessageBack.ReadInt();
            float _progress = HKNetWorkMessageBack.ReadFloat();
            HKRechargeAddUpVo.ProgressState _state = (HKRechargeAddUpVo.ProgressState)HKNetWorkMessageBack.ReadByte();
            HKRechargeAddUpVo vo = HKSingletonMonoBehaviour<HKWonderfulActivityDataManager>.GetInstance().GetRechargeAddupById(_id);
            if (null != vo)
            {
                vo.progress = _progress;
                vo.state = _state;
            }
        }
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.Global_Recharge_AddUp_Init_Back, null);
    }
}
