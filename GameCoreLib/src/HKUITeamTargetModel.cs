/// <summary>
/// HK UI team target model.
/// </summary>
public class HKUITeamTargetModel
{
    public HKTeamDefine.TeamType teamType;
    public string teamTypeName;
    public string typeBGName;
    public string des1;
    public string des2;
    public string TeamListTargetDes;
    public string TeamInfoTargetDes;
    public string TeamWolrdSendDes;
    public string chatDes;

    /// <summary>
    /// Computed from teamType on every read through HKTeamDefine, so it follows whatever teamType a
    /// subclass constructor assigns instead of being stored.
    /// </summary>
    public int teamPlayerMaxNum
    {
        get
        {
            return HKTeamDefine.GetTeamPlayerMaxNum(this.teamType);
        }
    }
}
