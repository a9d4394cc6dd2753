/// <summary>
/// Team target for one material dungeon config id. The constructor keeps the id and reads that
/// config row. The row's localized name is the type name and also goes into one "Material Dungeon
/// &lt;name&gt;" string shared by the list, info and world-send descriptions and chat.
/// </summary>
public class HKUITeamTargetModelCopyOfMaterial : HKUITeamTargetModel
{
    public int tanlan_config_id;

    public HKUITeamTargetModelCopyOfMaterial(int _id)
    {
        teamType = HKTeamDefine.TeamType.CopyOfMaterial;

        tanlan_config_id = _id;

        table_tanlan_config data = DataBaseManager<HKTanlanConfigManager, table_tanlan_config>.GetInstance().GetDataById(_id);

        this.teamTypeName = data.name_i18n;
        this.typeBGName = "DC_UI_Pics_shuijingmigong";
        this.des1 = string.Empty;
        this.des2 = string.Empty;
        var copyMaterial = string.Format("{0} {1}", "Material Dungeon", data.name_i18n);
        this.TeamListTargetDes = copyMaterial;
        this.TeamInfoTargetDes = copyMaterial;
        this.TeamWolrdSendDes = copyMaterial;
        this.chatDes = TeamInfoTargetDes;
    }
}
