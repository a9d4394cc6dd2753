/*
 * Decodes a stronghold update. It queues a stronghold tip flagged as friendly or not, then updates
 * the red and blue stronghold counts.
 */
using XLua;
using UnityEngine;
using VelbeLio;

[Hotfix]
[LuaCallCSharp]
public class GuildFight_109806_Back {
    public static void parseData()
    {
        HKUIGuildFightSceneMsgModel _msgModel = new HKUIGuildFightSceneMsgModel();
        _msgModel.showJuDianTip = true;
        int _campType = HKNetWorkMessageBack.ReadByte();
        int _combatCampNum = HKNetWorkMessageBack.ReadByte();
        int _ambushCampNum = HKNetWorkMessageBack.ReadByte();
        _msgModel.isFriend = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.campType == _campType;
        HKRequestGuildFightManager.AddGuildFightSceneMsgModel(_msgModel);
        int _redNum = 0;
        int _blueNum = 0;
        // The two counts are mapped by camp: a non-red camp with combat 3 and ambush 1 gives red 3
        // and blue 1, while the red camp with the same numbers gives red 1 and blue 3.
        if (_campType != HKGuildDefine.guildFightRedCampType)
        {
            _redNum = _combatCampNum;
            _blueNum = _ambushCampNum;
        }
        else {
            _redNum = _ambushCampNum;
            _blueNum = _combatCampNum;
        }
        HKRequestGuildFightManager.ChangeGuildFightSceneWinJudian(_redNum, _blueNum);
    }
}
