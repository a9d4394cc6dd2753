/*
 * Builds client requests as HKMessageBean packets, one method per command code, and passes each
 * one to send. Every method creates a bean with HKMessageBean.Instance(code), adds the same code
 * again as the first field and then appends its arguments. The order and C# types of the add calls
 * (int, byte, short, long, string) therefore fix the payload layout. ActivityInstanceResult builds
 * the largest payload: it reads the current stage play data and the hero's spell records, then
 * resets those records once they have been read.
 */
using UnityEngine;
using System;
using VelbeLio;

public partial class HKRequestManager:IHKRequestManager
{

    public void GetMoreStrongReward(int id)
    {
        HKDebug.LogBlue("请求 变强 110152 领取礼包id：" + id);

        HKMessageBean mb = HKMessageBean.Instance(110152);
        mb.add(110152);
        mb.add(id);
        send(mb);
    }
    public void GetSDPackageReward()
    {
        HKDebug.LogBlue("请求 盛典活动 110402 领取节日礼包");
        HKMessageBean mb = HKMessageBean.Instance(110402);
        mb.add(110402);
        send(mb);
    }
    public void BuyFireWorks(int num)
    {
        HKDebug.LogBlue("请求 盛典活动 110403 购买烟花 数量：" + num);
        HKMessageBean mb = HKMessageBean.Instance(110403);
        mb.add(110403);
        mb.add(num);
        send(mb);
    }
    public void ReceiveSDJifenReward(int id)
    {
        HKDebug.LogBlue("请求 盛典活动 110406 领取积分奖励id :" + id);
        HKMessageBean mb = HKMessageBean.Instance(110406);
        mb.add(110406);
        mb.add(id);
        send(mb);
    }
    public void RequestSDRankingInfo()
    {
        HKDebug.LogBlue("请求 盛典活动 110407 节日冲榜");
        HKMessageBean mb = HKMessageBean.Instance(110407);
        mb.add(110407);
        send(mb);
    }
    public void UseItemsRequest(int id, byte index)
    {
        HKDebug.LogBlue("请求 多选物品使用 100520 id：" + id + " ==index:" + index);
        HKMessageBean mb = HKMessageBean.Instance(100520);
        mb.add(100520);
        mb.add(id);
        // index goes out as a byte after the int id; RequestChuanShenbing and UpGradShenBing use
        // the same int-then-byte layout for their state.
        mb.add(index);
        send(mb);
    }
    public void RequestChuanShenbing(int id, byte state)
    {
        HKDebug.LogBlue("请求 神兵穿脱 106112 id：" + id + "==状态;" + state);
        HKMessageBean mb = HKMessageBean.Instance(106112);
        mb.add(106112);
        mb.add(id);
        mb.add(state);
        send(mb);
    }
    public void UpGradShenBing(int id, byte state)
    {
        HKDebug.LogBlue("请求 神兵升级 106115 id：" + id + "升级类型1 升级 2 一键升级：" + state);
        HKMessageBean mb = HKMessageBean.Instance(106115);
        mb.add(106115);
        mb.add(id);
        mb.add(state);
        send(mb);
    }
    public void ReceiveShenbing()
    {
        HKDebug.LogBlue("请求 领取荣耀神兵 106116 ");
        HKMessageBean mb = HKMessageBean.Instance(106116);
        mb.add(106116);
        send(mb);
    }
    public void ActivityInstanceResult()
    {
        HKMessageBean mb = HKMessageBean.Instance(102516);
        mb.add(102516);
        //加随机种子
        if(HKDevSystemConfig.RandomSeed)
        {
            // The seed is present only when HKDevSystemConfig.RandomSeed is on, so toggling that
            // flag moves the position of every later field.
            mb.add((short)HKRandom.NextShort());
        }
        GuanQiaPlayData data = HKGuanQiaPlay.Instance.data;
        mb.add(data.isPassCensorship);
        // Only a flag value of exactly 1 writes the detail fields; any other value sends the flag
        // alone, followed by the spell fields.
        if (1==data.isPassCensorship)
        {
            mb.add((short)data.PassTime);
            mb.add(data.HeroInjuredNum);
            mb.add(data.HeroDeathNum);
            mb.add(data.ComboCountNum);
            // The drop count is written as one byte, followed by an id and num pair for each drop
            // in list order.
            mb.add((byte)data.PickUpDraops.Count);
            foreach (var v in data.PickUpDraops)
            {
                HKDebug.Log("提交的物品： "+v.id+"数量:"+v.num, "iphone6");
                mb.add(v.id);
                mb.add(v.num);
            }
        }

        //技能CD相关
        int spellId = 0;
        // These defaults, spell 0 and int.MaxValue, are sent when there is no hero or when
        // GetMinSpellByDic does not return exactly two values.
        int interval = int.MaxValue;
        if (null != HKSpriteManager.GetInstance().Hero)
        {
            int[] ret = HKSpriteManager.GetInstance().Hero.GetMinSpellByDic();
            if (null != ret && ret.Length == 2)
            {
                spellId = ret[0];
                interval = ret[1];
            }
                       
            // The reset runs only after ret has been copied into spellId and interval, so the
            // values sent are the ones from before the reset.
            HKSpriteManager.GetInstance().Hero.ResetSpellPlayDic();
            float halfHoldTimeCD = HKSpriteManager.GetInstance().Hero.GetReduceCDBySkillId(spellId);
            if (halfHoldTimeCD != 0)
            {
                // The subtraction is half the reduction, truncated toward zero. For example, a
                // reduction of 5 gives offsetTime 2, so an interval of 1000 is sent as 998. When
                // ret was unusable, the reduction for spell 0 is subtracted from int.MaxValue.
                int offsetTime = (int)(halfHoldTimeCD / 2);
                interval -= offsetTime;
            }
        }
        mb.add(spellId);
        mb.add(interval);
        HKDebug.LogBlue("发送了离开申请  spellId = " + spellId + "    interval = " + interval);

        send(mb);
    }
    public void Send1V1NetMessageError()
    {
        HKMessageBean mb = HKMessageBean.Instance(101380);
        mb.add(101380);
        send(mb);
    }//模拟1V1登陆
    public void RankSevenInfo(int _rankId)
    {
        HKMessageBean mb = HKMessageBean.Instance(108502);
        mb.add(108502);
        mb.add(_rankId);
        send(mb);
    }
    public void ModuleShow(int _moduleId)
    {
        HKMessageBean mb = HKMessageBean.Instance(100610);
        mb.add(100610);
        mb.add(_moduleId);
        send(mb);
    }
    public void GetRankSevenReward(int _rankId)
    {
        HKMessageBean mb = HKMessageBean.Instance(108503);
        mb.add(108503);
        mb.add(_rankId);
        send(mb);
    }

    //客户端请求存档
    public void GetSaveCoin()
    {
        HKMessageBean mb = HKMessageBean.Instance(101253);
        mb.add(101253);
        send(mb);
    }

    public static byte boolTobyte(bool isValue)
    {
        if(!isValue)
            return 0;
        else
            return 1;
    }

    /// <summary>
    /// Despite its name, this overload converts byte to bool: 0 is false, and any other value, such
    /// as 2 or 255, is true.
    /// </summary>
    public static bool boolTobyte(byte Value)
    {
        if (Value == 0) return false;
            return true;
    }

    //发送心跳
    public static int SendHeartBeat()
    {
        HKMessageBean mb = HKMessageBean.Instance(102000);
        mb.add(102000);
        // Unlike the other requests this method is static and returns send's result directly, so
        // send must be static as well.
        return send(mb);
    }

    //发送作弊信息
    public void SendClientFakeMessage(byte _type,long _time ,string _md5)
    {
        HKMessageBean mb = HKMessageBean.Instance(110301);
        mb.add(110301);
        // Wire order is the type byte, then the time as a long, then the string.
        mb.add(_type);
        mb.add(_time);
        mb.add(_md5);
        send(mb);
    }

    private void clientLog(string s)
    {
        // Private wrapper that passes the text straight to reqClientLog.
        reqClientLog(s);
    }

}
