/*
 * Builds the team target for a boss instance at a given difficulty. The instance id and difficulty
 * select the config row, whose monster model supplies the boss name. The difficulty text,
 * challenge state and world boss module name then fill the display strings for lists, team info,
 * world recruit and chat.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class HKUITeamTargetModelShenyunzhidi : HKUITeamTargetModel
{
	public int syzdInstanceId;
	
	public int difficulty;
	
	public bool isChallenge;
	public HKUITeamTargetModelShenyunzhidi(int _syzdInstanceId, int _difficulty, bool _isChallenge = true)
	{
		this.teamType = HKTeamDefine.TeamType.Shenyunzhidi;
		
		this.syzdInstanceId = _syzdInstanceId;
		
		this.difficulty = _difficulty;
		
		this.isChallenge = _isChallenge;
		// The instance and difficulty must match a config row, since its monster_model_id is read
		// without a check.
		table_syzd_config syzdConfig = DataBaseManager<HKSyzdConfigManager, table_syzd_config>.GetInstance().GetDataByInstanceIDAndDiffLevel(syzdInstanceId, difficulty);
		string bossName = DataBaseManager<HKSpriteBaseModelManager, table_monster_model>.GetInstance().GetMonsterDataById(syzdConfig.monster_model_id).m_name_i18n;
		this.teamTypeName = bossName;
		this.typeBGName = "DC_UI_Pics_Shenyunzhidi_Chang";
		
		string difficultyString = DataBaseManager<HKSyzdConfigManager, table_syzd_config>.GetInstance().GetDataByDiffLevel(_difficulty);
		this.des1 = difficultyString;
		// Shows a red "Clear previous difficulty" when isChallenge is false, and a green "To be
		// challenged" otherwise.
		this.des2 = !isChallenge ? string.Format("[{0}]{1}[-]", HKFontColorDefine.H_D53448, "Clear previous difficulty") : string.Format("[{0}]{1}[-]", HKFontColorDefine.H_1ECD9B, "To be challenged");
		string moduleName = DataBaseManager<HKModuleOpenManager, table_model_open>.GetInstance().GetModuleOpenDataByModuleId(HKModuleDefine.moduleType.WorldBoss).model_name_i18n;
		this.TeamListTargetDes = string.Format("{0} {1}({2})", moduleName, bossName, difficultyString);
		this.TeamInfoTargetDes = string.Format("{0} {1}({2})", moduleName, bossName, difficultyString);
		this.TeamWolrdSendDes = moduleName;
		this.chatDes = TeamInfoTargetDes;
	}
}
