/*
 * Parses a countdown mall into a list of items followed by a refresh rule whose fields depend on
 * its type, and hands both to the mall manager. Items follow the normal mall layout without sub
 * type or buy-limit string, plus a recommend flag. The refresh block is read after all items, so
 * it parses only if the item count matches the items sent.
 */
using System.Collections.Generic;
using VelbeLio;


public class C_101813_MallCountDownList_Back
{
    static public void parseData()
    {
        int mallType = HKNetWorkMessageBack.ReadByte();
        byte num=HKNetWorkMessageBack.ReadByte();
        List<HKUIMallCountDownModel> list=new List<HKUIMallCountDownModel>();

        for (int i = 0; i < num; i++)
        {
            HKUIMallCountDownModel model=new HKUIMallCountDownModel();
            model.mallType = (HKMallDefine.MallType)mallType;
            model.id= HKNetWorkMessageBack.ReadInt();
            model.itemId= HKNetWorkMessageBack.ReadInt();
            model.itemNum= HKNetWorkMessageBack.ReadInt();
            model.isLimitNum= HKNetWorkMessageBack.ReadInt();
            // As in the normal mall, the bought count is present only when the limit is above
            // zero.
            if (model.isLimitNum > 0)
            {
                model.alreadyBuyNum = HKNetWorkMessageBack.ReadInt();
            }
            model.orderId= HKNetWorkMessageBack.ReadByte();
            model.sellPrice = HKNetWorkMessageBack.ReadInt();
            model.sellCoinType = HKNetWorkMessageBack.ReadInt();
            // Only a byte value of 1 counts as recommended.
            model.isRecommend = (HKNetWorkMessageBack.ReadByte() == 1);
            list.Add(model);
        }
        //重要
        HKUIMallCountDownRefreshModel refreshModel=new HKUIMallCountDownRefreshModel();
        refreshModel.mallType= (HKMallDefine.MallType)mallType;
        // Types other than 1 and 2 carry no further fields, which leaves the refresh model's price
        // and free-refresh fields at their defaults.
        refreshModel.type= HKNetWorkMessageBack.ReadByte();
        if (refreshModel.type == 1)//类型1付费刷新
        {
            refreshModel.refreshPriceIcon= HKNetWorkMessageBack.ReadByte();
            refreshModel.refreshPriceNum = HKNetWorkMessageBack.ReadInt();

        }
        else if (refreshModel.type == 2)//类型2限时免费
        {
            refreshModel.freeMaxRefreshNum= HKNetWorkMessageBack.ReadByte();//最大可刷新次数
            refreshModel.freeCurrRefreshNum= HKNetWorkMessageBack.ReadByte();//当前已刷新次数(倒计时，必须要刷新一次才开始计时，从第一次刷完开始算)
            // For example, a current count of 0 reads three more fields, while a count of 1 reads
            // none.
            if (refreshModel.freeCurrRefreshNum == 0)//当现已刷新次数为0 时为倒计时时间(刷了最大可刷新次数倒计时为0;没刷倒计时大于0)
            {
                refreshModel.freeRefreshCountDown= HKNetWorkMessageBack.ReadInt();//免费刷新倒计时
                refreshModel.freeRefreshPriceIcon = HKNetWorkMessageBack.ReadByte();//超出免费刷新次数需要消耗的货币类型
                refreshModel.freeRefreshPriceNum = HKNetWorkMessageBack.ReadInt();//超出免费刷新次数需要消耗的数量

            }
        }
        HKRequestMallManager.Mall_101813_Back((HKMallDefine.MallType)mallType, refreshModel,list);
    }


}
