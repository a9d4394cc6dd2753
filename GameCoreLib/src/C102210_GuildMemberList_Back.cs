using System;
using System.Collections.Generic;
using GameCoreLib;
using VelbeLio;

/// <summary>
/// 成员列表返回 (GuildGetMemberList): the members, each in the order of GuildManageItemModel's
/// fields (the count's width and the layout are a guess; the apply time is milliseconds since
/// 1970). The members window, the welfare window and the chat's guild contacts show them.
/// </summary>
public class C102210_GuildMemberList_Back
{
    public static void parseData()
    {
        List<GuildManageItemModel> list = ReadMembers();
        HKUIManager ui = HKSingletonMonoBehaviour<HKUIManager>.GetInstance();
        if (ui.IsOpen(HKUIDefine.WindowType.GuildDetailsWindow))
        {
            ui.GetWindow<HKUIGuildDetailsWindow>(HKUIDefine.WindowType.GuildDetailsWindow, false).SetData(list);
        }
        if (ui.IsOpen(HKUIDefine.WindowType.GuildWelfareWindow))
        {
            ui.GetWindow<HKGuildWelfareWindow>(HKUIDefine.WindowType.GuildWelfareWindow, false).SetData(list);
        }
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.Global_Chat_Guild_Member_List_Back_Event, list);
    }

    /// <summary>
    /// A list of members or applicants, as 102210 and 102212 send it.
    /// </summary>
    public static List<GuildManageItemModel> ReadMembers()
    {
        int count = HKNetWorkMessageBack.ReadByte();
        List<GuildManageItemModel> list = new List<GuildManageItemModel>();
        for (int i = 0; i < count; i++)
        {
            GuildManageItemModel model = new GuildManageItemModel();
            model.id = HKNetWorkMessageBack.ReadInt();
            model.MemberName = HKNetWorkMessageBack.ReadString();
            model.job = HKNetWorkMessageBack.ReadByte();
            model.grade = HKNetWorkMessageBack.ReadShort();
            model.vipGrade = HKNetWorkMessageBack.ReadByte();
            model.jueweiLevel = HKNetWorkMessageBack.ReadInt();
            model.place = HKNetWorkMessageBack.ReadByte();
            model.gongxian = HKNetWorkMessageBack.ReadInt();
            model.fightNum = HKNetWorkMessageBack.ReadInt();
            model.isOnline = HKNetWorkMessageBack.ReadBool();
            model.applyTime = new DateTime(1970, 1, 1).AddMilliseconds(HKNetWorkMessageBack.ReadLong());
            model.placePlus = HKNetWorkMessageBack.ReadInt();
            model.rewardAllNum = HKNetWorkMessageBack.ReadInt();
            list.Add(model);
        }
        return list;
    }
}
