using VelbeLio;

/// <summary>
/// 合服累充/累消各档的进度与状态: laid out as 108101 (short count; each id int, progress float,
/// state byte, HKHeFuRechargeAddUpVo.ProgressState), for HKHeFuHuoDongDataManager's tiers (an
/// unknown id is skipped); Global_Recharge_AddUp_Init_Back tells the merge-server hub. The id 108105
/// (the group of the merge-server claim, 108107) and the layout are guesses.
/// </summary>
public class C108105_HeFuRechargeAddUpState_Back
{
    public static void parseData()
    {
        short _count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < _count; i++)
        {
            int _id = HKNetWorkMessageBack.ReadInt();
            float _progress = HKNetWorkMessageBack.ReadFloat();
            HKHeFuRechargeAddUpVo.ProgressState _state = (HKHeFuRechargeAddUpVo.ProgressState)HKNetWorkMessageBack.ReadByte();
            HKHeFuRechargeAddUpVo vo = HKSingletonMonoBehaviour<HKHeFuHuoDongDataManager>.GetInstance().GetRechargeAddupById(_id);
            if (null != vo)
            {
                vo.progress = _progress;
                vo.state = _state;
            }
        }
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.Global_Recharge_AddUp_Init_Back, null);
    }
}
