/*
 * Reads merged-server activity states: a byte count, then an int type and an open byte for each
 * entry. Open entries carry four more fields, which three types pass on to their own managers. All
 * flags go to SetHefuData, and then the menu refresh event for the merged-server module is sent.
 */
using VelbeLio;
using System.Collections.Generic;

/// <summary>
/// 合服开服活动开启时间戳
/// </summary>
public class HefuOpenServiceActivity_109102_Back
{

    public static void parseData()
    {
        int count = HKNetWorkMessageBack.ReadByte();

        Dictionary<HKOpenServiceActivityDefine.HefuType, bool> dic = new Dictionary<HKOpenServiceActivityDefine.HefuType, bool>();

        for (int i = 0; i < count; i++)
        {
            HKOpenServiceActivityDefine.HefuType type = (HKOpenServiceActivityDefine.HefuType)HKNetWorkMessageBack.ReadInt();

            // Only a byte of exactly 1 counts as open.
            bool isOpen = HKNetWorkMessageBack.ReadByte() == 1 ? true : false;
            dic.Add(type, isOpen);

            if (isOpen)
            {
                // These four fields are read for every open entry, even for types not handled
                // below, so the stream stays aligned for the next entry.
                int TemplateId = HKNetWorkMessageBack.ReadInt();
                string target = HKNetWorkMessageBack.ReadString();
                string reward = HKNetWorkMessageBack.ReadString();
                int times = HKNetWorkMessageBack.ReadInt();
                if (type == HKOpenServiceActivityDefine.HefuType.SuperExchange)
                {
                    HKSingletonMonoBehaviour<HKHefuDataManager>.GetInstance().SuperExchangeActivteInit(TemplateId, target, reward, times);
                }
                else if (type == HKOpenServiceActivityDefine.HefuType.Lianchonghaoli)
                {
                    HKRequestWALianChongHaoLiManager.SetHefuLianChongActiviteInit(times);
                }
                else if (type == HKOpenServiceActivityDefine.HefuType.Leijixiaofei)//累计消费
                {
                    HKSingletonMonoBehaviour<HKHeFuHuoDongDataManager>.GetInstance().InitRechargeAddUpData(times);
                }
            }


        }

        HKRequestOpenServiceActivityManager.SetHefuData(dic);

        CatLib.App.Make<ElnoDex.IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Globle_MenuWindow_Refresh_Btn_State_Event, HKModuleDefine.moduleType.HeFuHuoDong);

    }



}
