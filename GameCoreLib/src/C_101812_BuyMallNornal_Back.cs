/*
 * Reads a normal mall purchase reply, record id first and then mall type, sub type and remaining
 * stock, and forwards it with the id moved after the type fields.
 */
using VelbeLio;


public class C_101812_BuyMallNornal_Back
{
    static public void parseData()
    {
        int modelId = HKNetWorkMessageBack.ReadInt();
        int mallType = HKNetWorkMessageBack.ReadByte();
        int subType = HKNetWorkMessageBack.ReadInt();
        int surplusNum = HKNetWorkMessageBack.ReadInt();

        HKRequestMallManager.Mall_101812((HKMallDefine.MallType)mallType, subType, modelId, surplusNum);
    }
}
