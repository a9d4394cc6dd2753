using VelbeLio;

/// <summary>
/// 盛典活动 - 购买烟花后的活动进度(BuyFireWorks的回复)
/// -----------协议内容--------------
/// 1	Int 	活动(model_id)
/// 2	Int 	完成次数
/// The code names no field order: they are read in the order of UpDataModelState's parameters
/// (a guess).
/// </summary>
public class C110403_BuyFireWorks_Back
{
    public static void parseData()
    {
        HKGrandEventManager _manager = HKSingletonInst<HKGrandEventManager>.GetInstance();
        int _modelId = HKNetWorkMessageBack.ReadInt();
        _manager.UpDataModelState(_modelId, HKNetWorkMessageBack.ReadInt());
        _manager.GetNowJifen();
        _manager.RefershJifenUI();
    }
}
