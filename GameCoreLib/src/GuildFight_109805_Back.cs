/*
 * Decodes the guild fight result: a leading int decides victory, then a count-prefixed ranking
 * list is built and shown through ShowResultWin.
 */
using System.Collections.Generic;
using XLua;
using UnityEngine;
using VelbeLio;

[Hotfix]
[LuaCallCSharp]
public class GuildFight_109805_Back {
    public static void parseData()
    {
        int _campType = HKNetWorkMessageBack.ReadInt();
        // Victory is true only when the leading int equals the guildId held in HKGuildNetData.
        bool _result = _campType == HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildId;
        List<HKUIGuildFightSceneResultItemModel> _list = new List<HKUIGuildFightSceneResultItemModel>();
        int _count = HKNetWorkMessageBack.ReadInt();
        for (int i = 0; i < _count; i++)
        {
            HKUIGuildFightSceneResultItemModel _model = new HKUIGuildFightSceneResultItemModel();
            _model.rank = HKNetWorkMessageBack.ReadInt();
            // A byte of 1 flags the row belonging to the local player, and any other value means
            // another player.
            _model.isHero = HKNetWorkMessageBack.ReadByte() == 1;
            _model.playerName = HKNetWorkMessageBack.ReadString();
            _model.killNum = HKNetWorkMessageBack.ReadInt();
            _model.deadNum = HKNetWorkMessageBack.ReadInt();
            _model.getNum = HKNetWorkMessageBack.ReadInt();
            _model.rewardNum = HKNetWorkMessageBack.ReadInt();
            _list.Add(_model);
        }
        HKRequestGuildFightManager.ShowResultWin(_result, _list);
    }
}
