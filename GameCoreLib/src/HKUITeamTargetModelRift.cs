/*
 * Builds a team target for one rift boss config id. The id leads to the boss config and then to
 * its monster model, which supply the names and level texts. The constructor also records when the
 * model was received, so LastSecond can count down from the cooldown the caller passes in.
 */
using System;

public class HKUITeamTargetModelRift : HKUITeamTargetModel
{
    /// <summary> ID </summary>
    public int id;
    /// <summary> 已开启时间 </summary>
    public int cdTime;
    /// <summary> 收到的时间 </summary>
    public DateTime receiveDT;
    //名称
    public string bossName;

    public string moduleName;

    public HKUITeamTargetModelRift(int _id, int _cdTime = 0)
    {
        this.teamType = HKTeamDefine.TeamType.Rift;

        id = _id;
        cdTime = _cdTime;
        // LastSecond counts from this moment, so the countdown starts when the model is built.
        receiveDT = DateTime.Now;
        var configData = DataBaseManager<HKLiexiBossConfigDataManager, table_liexi_boss_config>.GetInstance().GetDataById(id);
        var monsterdata = DataBaseManager<HKSpriteBaseModelManager, table_monster_model>.GetInstance().GetMonsterDataById(configData.monster_model_id);

        this.bossName = monsterdata.m_name_i18n;
        this.teamTypeName = bossName;
        this.typeBGName = "DC_UI_Pics_Liexilingzhu_Chang";
        // The level limit comes before the label, so a limit of 30 yields "30Lv. ".
        this.des1 = string.Format("{0}{1}", configData.level_limit, "Lv. ");
        this.des2 = string.Empty;

        moduleName = DataBaseManager<HKModuleOpenManager, table_model_open>.GetInstance().GetModuleOpenDataByModuleId(HKModuleDefine.moduleType.Rift).model_name_i18n;
        this.TeamListTargetDes = string.Format("{0} {1}", moduleName, monsterdata.m_name_i18n);
        this.TeamInfoTargetDes = string.Format("{0} {1}", moduleName, monsterdata.m_name_i18n);
        this.TeamWolrdSendDes = moduleName;
        this.chatDes = string.Format("{0} {1}Lv.{2}", moduleName, monsterdata.m_name_i18n, monsterdata.level);
    }

    public int LastSecond
    {
        get
        {
            // Subtracts CommonTools.GetLastSecond(receiveDT) from cdTime and truncates the result
            // to int. If that call returns 30, a cdTime of 120 gives 90.
            return (int)(cdTime - CommonTools.GetLastSecond(receiveDT));
        }
    }
}
