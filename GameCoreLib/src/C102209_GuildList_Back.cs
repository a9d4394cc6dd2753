using System.Collections.Generic;
using VelbeLio;

/// <summary>
/// 公会列表返回 (GuildGetList): the page size, page count and page number, then the guilds of
/// the page, each in the order of HKUIGuildApplicationItemModel's fields (the layout is a guess).
/// The guild list (get window) and the guild ranking show the page; list type 0 is the full list.
/// </summary>
public class C102209_GuildList_Back
{
    public static void parseData()
    {
        ReadPage(0);
    }

    /// <summary>
    /// One page of guilds, as 102209 (type 0) and the search reply 102211 (type 1) send it.
    /// </summary>
    public static void ReadPage(int _type)
    {
        int _pageSize = HKNetWorkMessageBack.ReadShort();
        int _pageCount = HKNetWorkMessageBack.ReadShort();
        int _currPageNum = HKNetWorkMessageBack.ReadShort();
        int count = HKNetWorkMessageBack.ReadByte();
        List<HKUIGuildApplicationItemModel> list = new List<HKUIGuildApplicationItemModel>();
        for (int i = 0; i < count; i++)
        {
            HKUIGuildApplicationItemModel model = new HKUIGuildApplicationItemModel();
            model.ranking = HKNetWorkMessageBack.ReadInt();
            model.id = HKNetWorkMessageBack.ReadInt();
            model.icon = HKNetWorkMessageBack.ReadByte();
            model.name = HKNetWorkMessageBack.ReadString();
            model.grade = HKNetWorkMessageBack.ReadInt();
            model.managerName = HKNetWorkMessageBack.ReadString();
            model.managerOccupation = HKNetWorkMessageBack.ReadInt();
            model.managerLevel = HKNetWorkMessageBack.ReadInt();
            model.currNum = HKNetWorkMessageBack.ReadInt();
            model.maxNum = HKNetWorkMessageBack.ReadInt();
            model.joinType = HKNetWorkMessageBack.ReadByte();
            model.joinGradeLimit = HKNetWorkMessageBack.ReadByte();
            model.isApplication = HKNetWorkMessageBack.ReadBool();
            list.Add(model);
        }

        HKUIManager ui = HKSingletonMonoBehaviour<HKUIManager>.GetInstance();
        if (ui.IsOpen(HKUIDefine.WindowType.GuildGetWindow))
        {
            ui.GetWindow<HKUIGuildGetWindow>(HKUIDefine.WindowType.GuildGetWindow, false).applicationWin.SetData(list, _type, _pageSize, _pageCount, _currPageNum);
        }
        if (ui.IsOpen(HKUIDefine.WindowType.GuildRankingWindow))
        {
            ui.GetWindow<HKGuildRankWindow>(HKUIDefine.WindowType.GuildRankingWindow, false).SetData(list, _type, _pageSize, _pageCount, _currPageNum);
        }
    }
}
