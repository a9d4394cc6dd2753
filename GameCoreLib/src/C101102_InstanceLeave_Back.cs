using VelbeLio;

/// <summary>
/// 离开副本(the reply to reqInsatanceLeave): the stage's record after the run, in the order of
/// UpdateFunBenData's parameters (a guess): id (short, as the stage requests send it), passed
/// (bool), stars (byte), entries today, bought entries.
/// </summary>
public class C101102_InstanceLeave_Back
{
    public static void parseData()
    {
        int id = HKNetWorkMessageBack.ReadShort();
        bool isPass = HKNetWorkMessageBack.ReadBool();
        int star = HKNetWorkMessageBack.ReadByte();
        int enterNum = HKNetWorkMessageBack.ReadInt();
        int buyEnterNum = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().UpdateFunBenData(id, isPass, star, enterNum, buyEnterNum);
    }
}
