/*
 * Decodes the guild fight scene snapshot: the overall state, a countdown, then one entry per camp
 * with resources, players, strongholds and guild name. The filled model is passed to
 * SetGuildFightSceneWin.
 */
using XLua;
using UnityEngine;
using VelbeLio;

[Hotfix]
[LuaCallCSharp]
public class GuildFight_109802_Back {
    public static void parseData()
    {
        HKUIGuildFightSceneModel _model = new HKUIGuildFightSceneModel();
        _model.state = HKNetWorkMessageBack.ReadByte();
        _model.countDown = HKNetWorkMessageBack.ReadInt();
        int _count = HKNetWorkMessageBack.ReadByte();
        for (int i = 0; i < _count; i++)
        {
            int _campType = HKNetWorkMessageBack.ReadByte();
            int _ziyuanNum = HKNetWorkMessageBack.ReadInt();
            int _playerNum = HKNetWorkMessageBack.ReadInt();
            int _judianNum = HKNetWorkMessageBack.ReadByte();
            string _guildName = HKNetWorkMessageBack.ReadString();
            // The red camp lands on the right side and any other camp on the left. If two non-red
            // camps arrive, the second overwrites the first, and a side with no entry keeps the
            // model's defaults.
            if (HKGuildDefine.guildFightRedCampType != _campType)
            {
                _model.leftCampType = _campType;
                _model.leftZiYuanNum = _ziyuanNum;
                _model.leftPlayerNum = _playerNum;
                _model.leftJudianNum = _judianNum;
                _model.leftGuildName = _guildName;
            }
            else {
                _model.rightCampType = _campType;
                _model.rightZiYuanNum = _ziyuanNum;
                _model.rightPlayerNum = _playerNum;
                _model.rightJudianNum = _judianNum;
                _model.RightGuildName = _guildName;
            }
        }
        HKRequestGuildFightManager.SetGuildFightSceneWin(_model);
    }
}
