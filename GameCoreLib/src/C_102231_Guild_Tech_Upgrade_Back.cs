/*
 * Handles a guild tech upgrade reply by reading a tech id as an int and its new level as a byte.
 * It stores the level in the shared techData dictionary, then raises a global event carrying the
 * tech id.
 */
using UnityEngine;
using LitJson;
using CatLib;
using ElnoDex;
using VelbeLio;
using XLua;


    [Hotfix]
    public class C_102231_Guild_Tech_Upgrade_Back
    {
        public C_102231_Guild_Tech_Upgrade_Back()
        {
        }

        public static void parseData()
        {
            int techId = HKNetWorkMessageBack.ReadInt();
            int level = HKNetWorkMessageBack.ReadByte();
            // A missing id is inserted and an existing one is overwritten, so only the latest
            // level is kept.
            if (HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().techData.ContainsKey(techId))
            {
                HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().techData[techId] = level;
            }
            else
            {
                HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().techData.Add(techId, level);
            }

            App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_Guild_Tech_Upgrade_Back_Event, techId);
        }
    }
