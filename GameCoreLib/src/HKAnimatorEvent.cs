public class HKAnimatorEvent
{
    /// <summary>
    /// 事件类型
    /// </summary>
    public AnimatorEvent eventType;
    /// <summary>
    /// 触发时间： 0，0.1，0.3，0.4，1
    /// </summary>
    public float eventTime;
    /// <summary>
    /// 是否已被触发
    /// </summary>
    public bool isDone;
    /// <summary>
    /// 是否是过渡动画
    /// </summary>
    public bool isTransitionEvent;

    /// <summary>
    /// Clears only the fired flag; type, time and transition flag are kept.
    /// </summary>
    public void Reset()
    {
        isDone = false;
    }
}
