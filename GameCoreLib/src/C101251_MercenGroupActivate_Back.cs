/// <summary>
/// 佣兵羁绊激活返回: read in the order of HKRequestMercenManager.ActivateBack's parameters (int bond
/// set id, int star; the code names no field order) and handed to it.
/// </summary>
public class C101251_MercenGroupActivate_Back
{
    public static void parseData()
    {
        int id = VelbeLio.HKNetWorkMessageBack.ReadInt();
        int star = VelbeLio.HKNetWorkMessageBack.ReadInt();
        HKRequestMercenManager.ActivateBack(id, star);
    }
}
