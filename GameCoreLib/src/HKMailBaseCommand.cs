/*
 * Reads mail from the reply stream. parseMailData takes a short count and then that many records,
 * each read by parseSingleMailData in a fixed field order and tagged as system mail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElnoDex;
using VelbeLio;

public class HKMailBaseCommand
{
    public static List<HKMailVo> parseMailData()
    {
        short mail_count = HKNetWorkMessageBack.ReadShort();
        List<HKMailVo> mail = new List<HKMailVo>(mail_count);
        for (short i = 0; i < mail_count; ++i)
        {
            HKMailVo mail1 = parseSingleMailData();
            mail.Add(mail1);
        }
        return mail;
    }

    public static HKMailVo parseSingleMailData()
    {
        HKMailVo mailVo = new HKMailVo();
        mailVo.channel = HKSocialDefine.ChatChannel.SysEmail;
        mailVo.mail_id = HKNetWorkMessageBack.ReadInt();
        mailVo.isRead = HKNetWorkMessageBack.ReadByte() == 1;
        mailVo.hasFujian = HKNetWorkMessageBack.ReadByte() == 1;

        // The reward byte exists only for mail with an attachment; mail without one counts as
        // collected.
        mailVo.isGetReward = true;

        if(mailVo.hasFujian)
        {
            mailVo.isGetReward = HKNetWorkMessageBack.ReadByte() == 1;
        }
        
        // Milliseconds since 1970 become ticks at 10,000 per millisecond, then get a fixed
        // eight-hour shift.
        long time = HKNetWorkMessageBack.ReadLong();
        DateTime startTime = new DateTime(1970, 1, 1, 0, 0, 0); //1970/1/1 0:0:0  
        long tricks = startTime.Ticks;
        long resultTicks = tricks + time * 10000; //取得时间刻度  
        DateTime start = new DateTime(resultTicks);

        DateTime timeResult = start.AddHours(8);
        mailVo.Date = timeResult;

        mailVo.countTime = HKNetWorkMessageBack.ReadLong();
        // The countdown is cut to whole seconds by integer division, so 90,500 gives 90, and
        // time_ticks keeps the Unity time at which it arrived.
        if (mailVo.countTime > 0)
        {
            mailVo.countTime =(long)(mailVo.countTime / 1000);
        }
        mailVo.time_ticks = UnityEngine.Time.time;


        mailVo.modelID = HKNetWorkMessageBack.ReadInt();
        mailVo.title = HKNetWorkMessageBack.ReadString();

        mailVo.isTop = HKNetWorkMessageBack.ReadByte() == 1;

        table_mail_system tableModel = DataBaseManager<HKMailSystemManager, table_mail_system>.GetInstance().GetDataById(mailVo.modelID);
        if (tableModel != null)
        {
            // The raw title is a comma-separated argument list for the table's title template;
            // with no table row it stays as read.
            string[] str = mailVo.title.Split(',');
            mailVo.title = HKTipsMsg.parseStr_Mail(tableModel.mail_title_i18n, str.ToList());
        }

        return mailVo;
    }
}
