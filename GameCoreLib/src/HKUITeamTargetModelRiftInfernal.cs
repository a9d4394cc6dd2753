/*
 * Builds the same kind of target as the plain rift model, from the same boss config and monster
 * tables. It differs in its team type and in naming itself after the RiftInfernal module, and it
 * keeps the same countdown fields.
 */
using System;

public class HKUITeamTargetModelRiftInfernal : HKUITeamTargetModel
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

    public HKUITeamTargetModelRiftInfernal(int _id, int _cdTime = 0)
    {
        this.teamType = HKTeamDefine.TeamType.RiftInfernal;

        id = _id;
        cdTime = _cdTime;
        // This is the start point for LastSecond, taken when the model is built.
        receiveDT = DateTime.Now;
        var configData = DataBaseManager<HKLiexiBossConfigDataManager, table_liexi_boss_config>.GetInstance().GetDataById(id);
        var monsterdata = DataBaseManager<HKSpriteBaseModelManager, table_monster_model>.GetInstance().GetMonsterDataById(configData.monster_model_id);

        this.bossName = monsterdata.m_name_i18n;
        this.teamTypeName = bossName;
        this.typeBGName = "DC_UI_Pics_Liexilingzhu_Chang";
        this.des1 = string.Format("{0}{1}", configData.level_limit, "Lv. ");
        this.des2 = string.Empty;

        moduleName = DataBaseManager<HKModuleOpenManager, table_model_open>.GetInstance().GetModuleOpenDataByModuleId(HKModuleDefine.moduleType.RiftInfernal).model_name_i18n;
        this.TeamListTargetDes = string.Format("{0} {1}", moduleName, monsterdata.m_name_i18n);
        this.TeamInfoTargetDes = string.Format("{0} {1}", moduleName, monsterdata.m_name_i18n);
        this.TeamWolrdSendDes = moduleName;
        // The chat text appends the monster's own level rather than the config's level limit, so a
        // monster of level 50 gives "... Lv.50".
        this.chatDes = string.Format("{0} {1}Lv.{2}", moduleName, monsterdata.m_name_i18n, monsterdata.level);
    }

    public int LastSecond
    {
        get
        {
            // cdTime minus CommonTools.GetLastSecond(receiveDT), truncated to int. If that call
            // returns 30, a cdTime of 120 gives 90.
            return (int)(cdTime - CommonTools.GetLastSecond(receiveDT));
        }
    }
}
