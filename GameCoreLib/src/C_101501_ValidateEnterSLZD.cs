/*
 * Reads a mode id byte, records it on the trial manager, then sends the enter request with that
 * id.
 */
using VelbeLio;

public class C_101501_ValidateEnterSLZD
{
    public static void parseData()
    {
        var modelId = HKNetWorkMessageBack.ReadByte();
        HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().shilianModelId = modelId;
        HKRequestManager.getInstance().enterShiLianZhiDi(modelId);
    }
}
