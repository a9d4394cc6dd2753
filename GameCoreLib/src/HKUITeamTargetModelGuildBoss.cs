
/// <summary>
/// Team target for one guild boss config. The chapter text, a bracketed prefix plus chapter_id
/// passed through CommonTools.GetMaxNumByNum, becomes the type name, and "Stage &lt;level_id&gt;"
/// becomes des1. The list and info descriptions join the module name, chapter and stage with no
/// space between the last two, so for level_id 3 they end in "Stage 3". The world-send text is only
/// the module name, and chatDes copies the info text.
/// </summary>
public class HKUITeamTargetModelGuildBoss : HKUITeamTargetModel
{
    public int guildBossConfigId;

    public HKUITeamTargetModelGuildBoss(int _guildBossConfigId)
    {
        this.teamType = HKTeamDefine.TeamType.GuildBoss;

        this.guildBossConfigId = _guildBossConfigId;

        var configData = DataBaseManager<HKGuildBossConfigManager, table_guild_boss_config>.GetInstance().GetData(_guildBossConfigId);

        var chapterGateNum = string.Format("[c7e9ef]Chapter {0}", CommonTools.GetMaxNumByNum(configData.chapter_id));
        var gateNum = string.Format("Stage {0}", configData.level_id);

        this.teamTypeName = chapterGateNum;
        this.typeBGName = string.Empty;
        this.des1 = gateNum;
        this.des2 = string.Empty;

        var tableName = DataBaseManager<HKModuleOpenManager, table_model_open>.GetInstance().GetModuleOpenDataByModuleId(HKModuleDefine.moduleType.GuildBoss).model_name_i18n;
        this.TeamListTargetDes = string.Format("{0} {1}{2}", tableName, chapterGateNum, gateNum);
        this.TeamInfoTargetDes = string.Format("{0} {1}{2}", tableName, chapterGateNum, gateNum);
        this.TeamWolrdSendDes = tableName;
        this.chatDes = TeamInfoTargetDes;
    }
}
