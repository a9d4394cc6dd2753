using VelbeLio;
using System.Collections.Generic;

/// <summary>
/// 开服活动开启情况 (the open-service activities; the merge-server list is 109102).
/// The id 109101 is a guess from its group: nothing in the code names it, and no request asks for it
/// (the server sends it, as it sends 109102). The layout is 109102's, also a guess: count byte, then
/// per entry a type int (HKOpenServiceActivityDefine.type) and an open byte; open entries also carry
/// template id, target, reward and times (times is the round, as 109102 hands it on).
/// </summary>
public class OpenServiceActivity_109101_Back
{
    public static void parseData()
    {
        int count = HKNetWorkMessageBack.ReadByte();

        Dictionary<HKOpenServiceActivityDefine.type, bool> dic = new Dictionary<HKOpenServiceActivityDefine.type, bool>();

        for (int i = 0; i < count; i++)
        {
            HKOpenServiceActivityDefine.type type = (HKOpenServiceActivityDefine.type)HKNetWorkMessageBack.ReadInt();

            bool isOpen = HKNetWorkMessageBack.ReadByte() == 1 ? true : false;
            dic.Add(type, isOpen);

            if (isOpen)
            {
                int TemplateId = HKNetWorkMessageBack.ReadInt();
                string target = HKNetWorkMessageBack.ReadString();
                string reward = HKNetWorkMessageBack.ReadString();
                int times = HKNetWorkMessageBack.ReadInt();
                if (type == HKOpenServiceActivityDefine.type.Leijixiaofei)//累计消费
                {
                    HKSingletonMonoBehaviour<HKWonderfulActivityDataManager>.GetInstance().InitRechargeAddUpData(times);
                }
                else if (type == HKOpenServiceActivityDefine.type.RechargeDay)
                {
                    HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().RechargeDayActivteInit(TemplateId, target, reward, times);
                }
                else if (type == HKOpenServiceActivityDefine.type.TeamRecharge)
                {
                    HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().TeamRechargeActivteInit(TemplateId, target, reward, times);
                }
                else if (type == HKOpenServiceActivityDefine.type.SuperExchange)
                {
                    HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().SuperExchangeActivteInit(TemplateId, target, reward, times);
                }
                else if (type == HKOpenServiceActivityDefine.type.EveryDayBigGift)
                {
                    // A guess: the big gift's day and round come as the other types' do.
                    HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().round_day = TemplateId;
                    HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().round = times;
                    HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().EveryDayBigGiftRefreshAll();
                }
            }
        }

        HKRequestOpenServiceActivityManager.SetData(dic);
    }
}
