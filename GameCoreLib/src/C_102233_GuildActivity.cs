/*
 * Reads one int activity id from the incoming message and passes it to ChangeGuildActivity on the
 * shared HKGuildNetData singleton.
 */
using UnityEngine;
using LitJson;
using VelbeLio;
using XLua;


    [Hotfix]
    public class C_102233_GuildActivity
    {
        public C_102233_GuildActivity()
        {
        }

        public static void parseData()
        {
            int activityId = HKNetWorkMessageBack.ReadInt();
            HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().ChangeGuildActivity(activityId);
        }
    }
