/// <summary>
/// 技能带的 buff 信息：buff id 和持续时间。
/// </summary>
public class SkillBuffInfo
{
    /// <summary>
    /// buff id
    /// </summary>
    public int buffId;

    /// <summary>
    /// 持续时间（秒）
    /// </summary>
    public float time;
}
