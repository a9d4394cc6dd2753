/// <summary>
/// State of a timed activity as its record holds it (HKActivityBaseData.m_ActivityState). The
/// callers test for Start and 调度阶段 (the latter through the ActivityState alias); None comes first (guessed) so that a fresh record whose state was
/// never set does not read as started.
/// </summary>
public enum HKActivityState
{
    None,  //未设置 (guessed)
    Start, //活动进行中
    调度阶段, //还没开始，等待开启(倒计时到开启) (guessed position)
    End,   //已结束 (guessed)
}
