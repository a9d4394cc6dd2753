/// <summary>
/// 精魄升阶返回: the new stage, kept in JingpoModelManager.CurrStage; the open soul essence window
/// redraws. The code names no field: an int stage (a guess).
/// </summary>
public class C109702_JingPoShengjie_Back
{
    public static void parseData()
    {
        int stage = VelbeLio.HKNetWorkMessageBack.ReadInt();
        DataBaseManager<JingpoModelManager, table_jingpo_model>.GetInstance().CurrStage = stage;
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().UpdateWindow(HKUIDefine.WindowType.JingPoSystemWindow);
    }
}
