/// <summary>
/// State of a timed activity as its record holds it (HKActivityBaseData.m_ActivityState). The
/// callers only test for Start; None comes first (guessed) so that a fresh record whose state was
/// never set does not read as started.
/// </summary>
public enum HKActivityState
{
    None,  //未设置 (guessed)
    Start, //活动进行中
}
