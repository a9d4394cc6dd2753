/*
 * Reads a guild like-stage tip reply from the incoming message stream into the shared
 * HKGuildNetData singleton, then notifies the UI. The reads must stay in wire order: three flag
 * bytes, two ints (myLikeCount, then prestige), then a comma-separated string of prestige ids.
 * Once the data is stored, it shows the city guild tip, updates the worship red mark and sends two
 * global events.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using CatLib;
using ElnoDex;
using VelbeLio;
using XLua;


    [Hotfix]
    public class C_102230_Guild_Like_Stage_Tip_Back
    {
        public C_102230_Guild_Like_Stage_Tip_Back()
        {
        }

        public static void parseData()
        {
            bool hasData = HKNetWorkMessageBack.ReadByte() == 1;
            // Any byte other than 1 counts as no data, so its position number (1, 2 or 3) is
            // appended to likeStageFreeRankingList; entries are added to what the list already
            // holds, not replacing it.
            if (!hasData)
            {
                HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().likeStageFreeRankingList.Add((byte)1);
            }

            hasData = HKNetWorkMessageBack.ReadByte() == 1;
            if (!hasData)
            {
                HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().likeStageFreeRankingList.Add((byte)2);
            }

            hasData = HKNetWorkMessageBack.ReadByte() == 1;
            if (!hasData)
            {
                HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().likeStageFreeRankingList.Add((byte)3);
            }

            HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().myLikeCount = HKNetWorkMessageBack.ReadInt();
            HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().prestige = HKNetWorkMessageBack.ReadInt();
            var prestigeStr = HKNetWorkMessageBack.ReadString();
            var prestrigeArr = prestigeStr.Split(',');
            List<int> prestigeList = new List<int>();
            // Empty pieces are skipped, so an empty string or a trailing comma adds nothing; for
            // example "3,7," gives [3, 7]. A non-numeric piece makes int.Parse throw.
            for (int i = 0; i < prestrigeArr.Length; i++)
            {
                if (string.IsNullOrEmpty(prestrigeArr[i]))
                {
                    continue;
                }
                prestigeList.Add(int.Parse(prestrigeArr[i]));
            }
            // The new list replaces prestigeIds as a whole rather than merging with earlier ids.
            HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().prestigeIds = prestigeList;

            HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().GuildShowTips();
            HKGuildManage.ChangeMainWinItemRed(HKModuleDefine.moduleType.GuildWorship);
            App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Globle_MenuWindow_Refresh_Btn_State_Event, HKModuleDefine.moduleType.GuildLikeStage);
            App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_Guild_Like_Stage_Reset_Tip_Event, null);
        }
    }
