/*
 * Handles a payload-free message by resetting guild boss progress.
 */
using XLua;
using UnityEngine;
using VelbeLio;

[Hotfix]
[LuaCallCSharp]
public class C_106910_GuildBossBack {
    public static void parseData() {
        HKGuildManage.OnGuildBossProgressReset();
    }
}
