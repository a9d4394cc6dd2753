/// <summary>
/// 法冠升阶返回: the crown's new grade, level and experience, in the order of
/// HKFaguanDataManager.SetFaguanData's parameters (the code names no field order; ints, a guess).
/// </summary>
public class C108703_FaguanUpStage_Back
{
    public static void parseData()
    {
        C108702_FaguanUpLevel_Back.SetFaguan(1);
    }
}
