/// <summary>
/// Ids of HKEventSystem events named by the code. Their numbers are guesses kept clear of the
/// numbered events (1016-1156), HKEventDefine's and GameEvent's.
/// </summary>
public static class HKEventId
{
    /// <summary>
    /// The skill-open reminder in the main city has shown every newly opened skill.
    /// </summary>
    public const int OnRemindMainCityExcuteOpenSkillFunctionsCompelte = 2401;
}
