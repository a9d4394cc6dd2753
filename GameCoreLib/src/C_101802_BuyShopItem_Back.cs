/*
 * Handles a buy reply by reading the mall type and record id. Only for the hot mall does it also
 * read remaining time and stock counts into a new model; other types pass a null model and zero
 * time.
 */
using VelbeLio;

public class C_101802_BuyShopItem_Back
{
    public static void parseData()
    {
        HKMallDefine.MallType type = (HKMallDefine.MallType)HKNetWorkMessageBack.ReadByte();
        int reId = HKNetWorkMessageBack.ReadInt();
        HKUIMallHotModel hotModel = null;
        int hotLastSecond = 0;
        if (type == HKMallDefine.MallType.hot)
        {
            // Remaining time is a single byte here, unlike the int read at the end of the hot list
            // packet.
            hotLastSecond = HKNetWorkMessageBack.ReadByte();
            hotModel = new HKUIMallHotModel();
            hotModel.id = reId;
            hotModel.surplusNum = HKNetWorkMessageBack.ReadInt();
            hotModel.spriteSurplusNum= HKNetWorkMessageBack.ReadShort();

        }
        HKRequestMallManager.MallHotBuyBack(type,hotModel, hotLastSecond);
    }
}
