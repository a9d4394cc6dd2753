/*
 * Reads a team id from the incoming message, wraps it in a BattleOfAbyss target model and passes
 * it to TeamCreateBack.
 */
using UnityEngine;
using VelbeLio;
using XLua;

[Hotfix]
public class C_107807_TeamSpanningServer  {
//107807
	public static void parseData ()
	{
        int _teamId = HKNetWorkMessageBack.ReadInt();
        HKUITeamTargetModel _model = new HKUITeamTargetModelBattleOfAbyss();
        ((HKUITeamTargetModelBattleOfAbyss)_model).teamId = _teamId;
        HKRequestTeamManager.TeamCreateBack(_model);
    }
}
