/*
 * Reads one material-instance record and passes it to ChangeData. Here buy count comes before
 * enter count, the reverse of the 109601 list.
 */
using VelbeLio;

public class CommonMaterialInstance_109602_Back
{
    static public void parseData()
    {
        HKCommonMaterialInstanceServerModel model;
        model = new HKCommonMaterialInstanceServerModel();
        model.activityId = HKNetWorkMessageBack.ReadInt();//副本活动模板ID
        model.difficulty = HKNetWorkMessageBack.ReadInt();			//难度
        model.buyNum = HKNetWorkMessageBack.ReadInt();			//购买次数 
        model.enterNum = HKNetWorkMessageBack.ReadInt();			//进入次数 
        HKRequestCommonMaterialInstanceManager.ChangeData(model);
    }
}
