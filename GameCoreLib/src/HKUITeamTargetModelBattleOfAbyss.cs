/// <summary>
/// HK UI team target type model battle of abyss.
/// </summary>
public class HKUITeamTargetModelBattleOfAbyss : HKUITeamTargetModel
{
    public int teamId;

    public HKUITeamTargetModelBattleOfAbyss()
    {
        this.teamType = HKTeamDefine.TeamType.BattleOfAbyss;

        // The module's localized name is read once and reused as the type name and as all three
        // target descriptions; this target has no background image or extra lines.
        var tableName = DataBaseManager<HKModuleOpenManager, table_model_open>.GetInstance().GetModuleOpenDataByModuleId(HKModuleDefine.moduleType.BattleOfAbyss).model_name_i18n;
        this.teamTypeName = tableName;
        this.typeBGName = string.Empty;
        this.des1 = string.Empty;
        this.des2 = string.Empty;
        this.TeamListTargetDes = tableName;
        this.TeamInfoTargetDes = tableName;
        this.TeamWolrdSendDes = tableName;
        // Must stay after the TeamInfoTargetDes assignment, because it copies that field's value
        // at this point.
        this.chatDes = TeamInfoTargetDes;
    }
}
