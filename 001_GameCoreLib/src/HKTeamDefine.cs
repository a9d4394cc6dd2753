using System.Collections.Generic;

/// <summary>
/// Team kinds (what a team is formed for) and their rules.
/// </summary>
public class HKTeamDefine
{
    /// <summary>
    /// Sent to and read from the server as a byte and written as a number into chat links; no
    /// first-commit file fixes the numbers, so the order is a guess.
    /// </summary>
    public enum TeamType
    {
        Rift,
        RiftInfernal,
        RiftNoble,
        BattleOfAbyss,
        ChuangGuan,
        CopyOfMaterial,
        GuildBoss,
        Shenyunzhidi,
        WorldBoss,
        Manifold,
    }

    /// <summary>
    /// True while the team fights a cross-server battle.
    /// </summary>
    public static bool kuafu = false;

    // The first commit gives no per-kind cap; its team list reads a cap of 3 ("With cap 3 and 2
    // members, slots 0 and 1 are filled, slot 2 is empty").
    private const int TeamPlayerMaxNum = 3;

    private static readonly HKI18NDefine.TextList<TeamType> teamTypeNames = new HKI18NDefine.TextList<TeamType>();

    /// <summary>
    /// The most players a team of this kind holds.
    /// </summary>
    public static int GetTeamPlayerMaxNum(TeamType _teamType)
    {
        return TeamPlayerMaxNum;
    }

    /// <summary>
    /// The kind's name shown on an invitation (a row of the translation table).
    /// </summary>
    public static string GetInviteShowTypeName(TeamType _teamType)
    {
        return teamTypeNames[_teamType];
    }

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
