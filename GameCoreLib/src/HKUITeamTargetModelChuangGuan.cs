/// <summary>
/// Team target for one tower team type. The constructor keeps the given value and reads its config
/// row through GetDataByFloorNum. It builds one "Team up &lt;name&gt;" string that the list, info
/// and world-send descriptions share, and chatDes copies the info text afterwards.
/// </summary>
public class HKUITeamTargetModelChuangGuan : HKUITeamTargetModel
{
    public int lianyu_tower_team_type;


    public HKUITeamTargetModelChuangGuan(int _lianyu_tower_team_type)
    {
        this.teamType = HKTeamDefine.TeamType.ChuangGuan;

        lianyu_tower_team_type = _lianyu_tower_team_type;

        var configData = DataBaseManager<LianyuTowerTeamTypeManager, table_lianyu_tower_team_type>.GetInstance().GetDataByFloorNum(_lianyu_tower_team_type);
        this.teamTypeName = configData.name_i18n;
        this.typeBGName = "DC_UI_Pics_Shenyunzhidi_Chang";
        des1 = string.Empty;
        des2 = string.Empty;

        var chuangguan = string.Format("{0} {1}", "Team up", this.teamTypeName);
        this.TeamListTargetDes = chuangguan;
        this.TeamInfoTargetDes = chuangguan;
        this.TeamWolrdSendDes = chuangguan;
        this.chatDes = TeamInfoTargetDes;
    }
}
