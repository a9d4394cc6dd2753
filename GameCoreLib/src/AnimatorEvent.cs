/// <summary>
/// 动画状态事件（HKActionStates.AddStateEvent）：开始、到达时间点、进入状态，以及过渡的进出
/// </summary>
public enum AnimatorEvent
{
    /// <summary>
    /// Numbered from zero in declaration order, from Start at 0 to Transition_Out_TO at 6.
    /// </summary>
    Start,
    On,
    OnStateEnter,
    Transition_In,
    Transition_Out,
    Transition_In_From,
    Transition_Out_TO,
}
