/*
 * Reads an inner-ad message field by field into a new data object held by the ad window, then sets
 * the activity open flag.
 */
using VelbeLio;

public class C_103901_InnerAdInfo_Back
{
    public static void parseData()
    {
        // Each read consumes the next value, so the read order must match the message layout
        // exactly.
        var data = HKUIInnerAdWndow.data = new HKInnerAdDefine.InnerAdData();
        data.title = HKNetWorkMessageBack.ReadString();
        data.backgroundName = HKNetWorkMessageBack.ReadString();
        data.modelType = (HKInnerAdDefine.ModelType)HKNetWorkMessageBack.ReadByte();
        data.modelPosion = (HKInnerAdDefine.ModelPoston)HKNetWorkMessageBack.ReadByte();
        data.modelScale = HKNetWorkMessageBack.ReadFloat();
        data.modelParams = HKNetWorkMessageBack.ReadString();
        data.modelOffset = HKNetWorkMessageBack.ReadString();
        
        data.te_se_miao_shu = HKNetWorkMessageBack.ReadString();
        data.chan_chu_tu_jing = HKNetWorkMessageBack.ReadString();

        // Set only after all fields are read.
        HKActivityDataManager.GetInstance().innerAD_isOpen = true;
    }
}
