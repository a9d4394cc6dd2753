using System.Collections.Generic;

/// <summary>
/// 佣兵羁绊列表 (the bond sets the hero activated, pushed by the server; the code names no id or field
/// order: 101252 is a guess of the mercenary group's, which no request uses). A short count, then
/// each set's int id and int star (as C101251 reads one), handed to
/// HKRequestMercenManager.SetMercenGroupList; the widths are guesses.
/// </summary>
public class C101252_MercenGroupList_Back
{
    public static void parseData()
    {
        Dictionary<int, int> groups = new Dictionary<int, int>();
        for (int i = 0, count = VelbeLio.HKNetWorkMessageBack.ReadShort(); i < count; i++)
        {
            int id = VelbeLio.HKNetWorkMessageBack.ReadInt();
            groups[id] = VelbeLio.HKNetWorkMessageBack.ReadInt();
        }
        HKRequestMercenManager.SetMercenGroupList(groups);
    }
}
