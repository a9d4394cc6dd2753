/*
 * Reads a camp and its resource count and forwards both to ChangeGuildFightSceneWin.
 */
using XLua;
using UnityEngine;
using VelbeLio;

[Hotfix]
[LuaCallCSharp]
public class GuildFight_109804_Back {
    public static void parseData()
    {
        int _campType = HKNetWorkMessageBack.ReadByte();
        int _ziyuanNum = HKNetWorkMessageBack.ReadInt();
        HKRequestGuildFightManager.ChangeGuildFightSceneWin(_campType, _ziyuanNum);
    }
}
