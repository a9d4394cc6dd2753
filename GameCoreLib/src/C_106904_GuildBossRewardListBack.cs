/*
 * Parses a guild boss reward list reply: a mode byte, a count, then four ints per entry, and
 * passes the result to HKRequestGuildBossManager. A mode byte of 1 fills an ordered list; any
 * other value fills a dictionary keyed by item id. The container that is not filled is passed
 * empty.
 */
using VelbeLio;
using XLua;
using System.Collections.Generic;
using GameCore;


    [Hotfix]
    public class C_106904_GuildBossRewardListBack
    {
        public C_106904_GuildBossRewardListBack()
        {
        }

        public static void parseData()
        {
            var type = HKNetWorkMessageBack.ReadByte() == 1;
            var num = HKNetWorkMessageBack.ReadInt();
            var modelList = new List<HKUIGuildBossRewardModel>();
            var modelDir = new Dictionary<int, HKUIGuildBossRewardModel>();
            HKUIGuildBossRewardModel model;
            // A count of zero or less reads no entries, so both containers go out empty.
            for (var i = 0; i < num; i++)
            {
                model = new HKUIGuildBossRewardModel();
                model.itemId = HKNetWorkMessageBack.ReadInt();
                model.itemNum = HKNetWorkMessageBack.ReadInt();
                model.myApplyNum = HKNetWorkMessageBack.ReadInt();
                model.currApplyNum = HKNetWorkMessageBack.ReadInt();
                if (type)
                {
                    modelList.Add(model);
                }
                else
                {
                    // In dictionary mode a repeated item id makes Add throw.
                    modelDir.Add(model.itemId, model);
                }
            }
            
            HKRequestGuildBossManager.GuildBossRewardListBack(modelList, type, modelDir);
        }
    }
