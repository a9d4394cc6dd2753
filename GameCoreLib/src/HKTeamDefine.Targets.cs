using System.Collections.Generic;

public partial class HKTeamDefine
{
    /// <summary>
    /// The target of the hero's own team.
    /// </summary>
    public static HKUITeamTargetModel GetTargetModel()
    {
        return HKSingletonMonoBehaviour<HKTeamDataManager>.GetInstance().GetMyTeamTargetModel();
    }

    /// <summary>
    /// The kinds offered in the team target panel, each with its name.
    /// </summary>
    public static List<HKUITeamTargetTypeModel> GetTeamTargetTypes()
    {
        List<HKUITeamTargetTypeModel> list = new List<HKUITeamTargetTypeModel>();
        foreach (TeamType teamType in System.Enum.GetValues(typeof(TeamType)))
        {
            list.Add(new HKUITeamTargetTypeModel(teamType, teamTypeNames[teamType]));
        }
        return list;
    }

    public static string GetRiftTeamTargetDesc(HKUITeamTargetModelRift _model, bool _isListItem = false)
    {
        return GetTargetDesc(_model, _model.LastSecond, _isListItem);
    }

    public static string GetRiftInfernalTeamTargetDesc(HKUITeamTargetModelRiftInfernal _model, bool _isListItem = false)
    {
        return GetTargetDesc(_model, _model.LastSecond, _isListItem);
    }

    public static string GetRiftNobleTeamTargetDesc(HKUITeamTargetModelRiftNoble _model, bool _isListItem = false)
    {
        return GetTargetDesc(_model, _model.LastSecond, _isListItem);
    }

    /// <summary>
    /// A rift target's text (the list's or the team panel's) followed by the time until its
    /// boss comes back while that time runs.
    /// </summary>
    private static string GetTargetDesc(HKUITeamTargetModel _model, int _lastSecond, bool _isListItem)
    {
        string desc = _isListItem ? _model.TeamListTargetDes : _model.TeamInfoTargetDes;
        if (_lastSecond > 0)
        {
            return string.Format("{0} {1}", desc, CommonTools.GetMinTypeBySecond(_lastSecond));
        }
        return desc;
    }
}
