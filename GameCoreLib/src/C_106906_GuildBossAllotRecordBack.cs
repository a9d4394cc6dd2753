/*
 * Parses a guild boss allotment record reply: an int count, then that many records, each made of a
 * name string, a reward item count, a reward item id and a byte marking the player's own record.
 * The list is passed in received order to HKRequestGuildBossManager.
 */
using VelbeLio;
using XLua;
using System.Collections.Generic;


    [Hotfix]
    public class C_106906_GuildBossAllotRecordBack
    {
        public C_106906_GuildBossAllotRecordBack()
        {
        }

        public static void parseData()
        {
            var num = HKNetWorkMessageBack.ReadInt();
            var modelList = new List<HKUIGuildBossAllotRecordModel>();
            HKUIGuildBossAllotRecordModel model;
            for (var i = 0; i < num; i++)
            {
                model = new HKUIGuildBossAllotRecordModel();
                model.name = HKNetWorkMessageBack.ReadString();
                // The reward count is read before the reward id here, the reverse of the reward
                // list reply.
                model.rewardItemNum = HKNetWorkMessageBack.ReadInt();
                model.rewardItemId = HKNetWorkMessageBack.ReadInt();
                model.isMySelf = HKNetWorkMessageBack.ReadByte() == 1;
                modelList.Add(model);
            }
            HKRequestGuildBossManager.GuildBossAllotRecordBack(modelList);
        }
    }
