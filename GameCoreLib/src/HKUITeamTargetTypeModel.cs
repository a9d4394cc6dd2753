/// <summary>
/// HK UI team target type model.
/// </summary>
public class HKUITeamTargetTypeModel
{
    public HKTeamDefine.TeamType teamType;
    public string typeName;
    public bool isSelected;

    public HKUITeamTargetTypeModel(HKTeamDefine.TeamType _teamType, string _typeName)
    {
        this.teamType = _teamType;
        this.typeName = _typeName;
        // Categories start unselected; the panel sets the flag when a row is chosen.
        this.isSelected = false;
    }
}
