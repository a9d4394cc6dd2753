/*
 * Builds the team target for a noble rift boss from its config id. It reads the boss config and
 * monster model and fills the display strings used by team lists, team info, world recruit and
 * chat. It also records when the data arrived so LastSecond can report the remaining cooldown.
 */
using UnityEngine;
using XLua;
using System;

[Hotfix]
public class HKUITeamTargetModelRiftNoble : HKUITeamTargetModel
{
	public int id;
	
	public int cdTime;

	//第一次接收数据的时间点
	public DateTime receiveDT;

	public string bossName;//猎犰领主名字

	public string moduleName;
	public HKUITeamTargetModelRiftNoble(int _id, int _cdTime = 0)
	{
		this.teamType = HKTeamDefine.TeamType.RiftNoble;
		
		this.id = _id;
		this.cdTime = _cdTime;
		this.receiveDT = System.DateTime.Now;
		
		// Both the config row and its monster model are dereferenced directly, so the id must
		// exist in both tables.
		table_liexi_boss_config liexiBossConfig = DataBaseManager<HKLiexiBossConfigDataManager, table_liexi_boss_config>.GetInstance().GetDataById(this.id);
		table_monster_model monsterModel = DataBaseManager<HKSpriteBaseModelManager, table_monster_model>.GetInstance().GetMonsterDataById(liexiBossConfig.monster_model_id);
		
		this.bossName = monsterModel.m_name_i18n;
		this.teamTypeName = this.bossName;
		this.typeBGName = "DC_UI_Pics_Liexilingzhu_Chang";
		// The level comes before the label; for example, a level_limit of 50 gives "50Lv. ".
		this.des1 = string.Format("{0}{1}", liexiBossConfig.level_limit, "Lv. ");
		this.des2 = string.Empty;

		this.moduleName = DataBaseManager<HKModuleOpenManager, table_model_open>.GetInstance().GetModuleOpenDataByModuleId(HKModuleDefine.moduleType.RiftNoble).model_name_i18n;
		this.TeamListTargetDes = string.Format("{0} {1}", this.moduleName, monsterModel.m_name_i18n);
		this.TeamInfoTargetDes = string.Format("{0} {1}", this.moduleName, monsterModel.m_name_i18n);
		this.TeamWolrdSendDes = this.moduleName;
		this.chatDes = string.Format("{0} {1}" + "Lv." +"{2}", this.moduleName, monsterModel.m_name_i18n, monsterModel.level);
	}
	
	public int LastSecond
	{
		get
		{
			// Returns cdTime minus what GetLastSecond reports for receiveDT, truncated to int.
			return (int)(this.cdTime - CommonTools.GetLastSecond(receiveDT));
		}
	}
}
