/*
 * Reads a camp and its resource count and forwards both to ChangeGuildFightSceneWinZiyuan.
 */
using XLua;
using UnityEngine;
using VelbeLio;

[Hotfix]
[LuaCallCSharp]
public class GuildFight_109807_Back {
    public static void parseData()
    {
        int _campType = HKNetWorkMessageBack.ReadByte();
        int _ziyuanNum = HKNetWorkMessageBack.ReadInt();
        HKRequestGuildFightManager.ChangeGuildFightSceneWinZiyuan(_campType, _ziyuanNum);
    }
}
