/*
 * Reads a success byte; only a failed result carries a countdown int, which is passed to
 * SetCountDown.
 */
using XLua;
using UnityEngine;
using VelbeLio;

[Hotfix]
[LuaCallCSharp]
public class GuildFight_109811_Back {
    public static void parseData()
    {
        bool _result = HKNetWorkMessageBack.ReadByte() == 1;
        if (!_result) {
            int _cd = HKNetWorkMessageBack.ReadInt();
            HKRequestGuildFightManager.SetCountDown(_cd);
        }
    }
}
