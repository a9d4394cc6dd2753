/// <summary>
/// 战星(占星)激活返回: the id activated up to, kept in ZhanxingModelManager.CurrId (GetHasJiHuoInfo
/// lists the rows up to it). The code names no field: an int id (a guess).
/// </summary>
public class C104801_ZhanxingJihuo_Back
{
    public static void parseData()
    {
        int id = VelbeLio.HKNetWorkMessageBack.ReadInt();
        DataBaseManager<ZhanxingModelManager, table_zhanxing_model>.GetInstance().CurrId = id;
    }
}
