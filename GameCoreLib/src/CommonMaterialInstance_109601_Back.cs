/*
 * Builds a dictionary keyed by activity id from a count-prefixed list of material-instance
 * records, each carrying activity id, difficulty, enter count and buy count. It hands the whole
 * set to SetData.
 */
using System.Collections.Generic;
using VelbeLio;

public class CommonMaterialInstance_109601_Back
{
    static public void parseData()
    {
        int len = HKNetWorkMessageBack.ReadInt();
        Dictionary<int, HKCommonMaterialInstanceServerModel> dic = new Dictionary<int, HKCommonMaterialInstanceServerModel>();
        HKCommonMaterialInstanceServerModel model;
        for (int i = 0; i < len; i++)
        {
            model = new HKCommonMaterialInstanceServerModel();
            model.activityId = HKNetWorkMessageBack.ReadInt();//副本活动模板ID
            model.difficulty = HKNetWorkMessageBack.ReadInt();        //难度
            model.enterNum = HKNetWorkMessageBack.ReadInt();			//进入次数 
            model.buyNum = HKNetWorkMessageBack.ReadInt();			//购买次数 
            // Dictionary.Add throws ArgumentException on a repeated activity id, so the reply must
            // list each activity once.
            dic.Add(model.activityId, model);
        }
        HKRequestCommonMaterialInstanceManager.SetData(dic);
    }
}
