/*
 * Decodes the guild boss reward management reply: a reward flag, a progress value and a
 * count-prefixed list of member rows. It hands them to
 * HKRequestGuildBossManager.GuildManageBossOpenWinBack.
 */
using System.Collections.Generic;
using XLua;
using UnityEngine;
using VelbeLio;

[Hotfix]
[LuaCallCSharp]
public class C_106908_GuildBossBack {
    public static void parseData() {
        bool _getReward = HKNetWorkMessageBack.ReadByte() == 1;
        int _progress = HKNetWorkMessageBack.ReadInt();
        int _msgCount = HKNetWorkMessageBack.ReadInt();

        List<HKUIGuildBossRewardManageItemModel> _list = new List<HKUIGuildBossRewardManageItemModel>();
        for (int i = 0; i < _msgCount; i++) {
            HKUIGuildBossRewardManageItemModel _itemModel = new HKUIGuildBossRewardManageItemModel();
            // Fields must be read in exactly this wire order, since reading one out of place
            // shifts every later value in the message.
            _itemModel.receiveNum = HKNetWorkMessageBack.ReadByte();
            _itemModel.id = HKNetWorkMessageBack.ReadInt();
            _itemModel.MemberName = HKNetWorkMessageBack.ReadString();
            _itemModel.job = HKNetWorkMessageBack.ReadByte();
            _itemModel.grade = HKNetWorkMessageBack.ReadShort();
            _itemModel.vipGrade = HKNetWorkMessageBack.ReadByte();
            _itemModel.fightNum = HKNetWorkMessageBack.ReadLong();
            _itemModel.place = HKNetWorkMessageBack.ReadByte();
            _itemModel.gongxian = HKNetWorkMessageBack.ReadInt();
            _list.Add(_itemModel);
        }

        // The progress value fills the item id parameter and the reward flag fills the open-window
        // parameter.
        HKRequestGuildBossManager.GuildManageBossOpenWinBack(_progress, _list, _getReward);
    }
}
