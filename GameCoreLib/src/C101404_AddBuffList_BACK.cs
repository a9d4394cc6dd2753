/*
 * Handles a server notice that adds several buffs to one sprite at once. After the sprite type and
 * id, a byte count gives the number of entries. Each entry is buff id, level, duration and
 * parameter string. Known buffs and their durations go into two parallel lists, which are handed
 * to the buff server data manager in one call.
 */
using System.Collections.Generic;

/// <summary>
/// C101404_AddBuffList_BACK
/// 服务器通知添加多个buff
/// </summary>
public class C101404_AddBuffList_BACK
{
    public static void parseData()
    {
        //添加buff的精灵
        var spriteType = (HKSpriteDefine.ServerSpriteType)VelbeLio.HKNetWorkMessageBack.ReadByte();
        //添加buff的精灵id
        int spriteId = VelbeLio.HKNetWorkMessageBack.ReadInt();
        //buff数量
        int num = VelbeLio.HKNetWorkMessageBack.ReadByte();
        // A count of 0 ends handling with only a log.
        if (num < 1)
        {
            HKDebug.LogOrange("服务器通知我添加多个buff，但是buff的数量小于1，消息号101404");
            return;
        }
        List<table_buff> listBuff = new List<table_buff>();
        //buff Id
        int buffId = 0;
        //buff 等级
        byte buffLevel = 0;
        //持续时间
        int runtime = 0;
        List<int> listRuntime = new List<int>();
        for (int i = 0; i < num; ++i)
        {
            //buff Id
            buffId = VelbeLio.HKNetWorkMessageBack.ReadInt();
            //buff 等级
            buffLevel = VelbeLio.HKNetWorkMessageBack.ReadByte();
            //此buff持续时间 开始和结束时间的差值，毫秒
            runtime = VelbeLio.HKNetWorkMessageBack.ReadInt();
            string parmams = VelbeLio.HKNetWorkMessageBack.ReadString();

            // All four fields of an entry are read before this lookup, so skipping an unknown buff
            // still leaves the reader at the next entry.
            table_buff buffData = DataBaseManager<HKBuffDataManager, table_buff>.GetInstance().GetBuffDataById(buffId, buffLevel);
            if (buffData == null)
            {
                HKDebug.LogBlue("服务器返回的 buffId=" + buffId + " buffLevel=" + buffLevel + "不存在");
                // A skipped entry adds to neither list, so the lists stay index-matched; for
                // example, 3 entries with the second unknown give two items in each.
                continue;
            }

            HKDebug.Log(string.Format("101404服务器返回，spriteId：{0}添加的buffid:{1},bufflevel:{2}，持续时间：{3}", spriteId, buffId, buffLevel, runtime), "g");
            if (!string.IsNullOrEmpty(parmams))
            {
                buffData.parmams = parmams;
            }

            listBuff.Add(buffData);
            listRuntime.Add(runtime);
        }

        // If every entry was unknown, two empty lists are still passed.
        HKSingletonMonoBehaviour<HKBuffServerDataManager>.GetInstance().AddHeroBuffList(spriteType, spriteId, listBuff, listRuntime);
    }
}
