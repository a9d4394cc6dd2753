/*
 * Tracks the animation events registered for one animator state, each with a trigger time and a
 * done flag. AddStateEvent adds at most one entry per event type. ReceiverAnimatorEvent is polled
 * with a normalized time and marks entries whose time has passed. ReceiverAnimatorTransitionEvent
 * marks a matching entry done directly, and ResetAllState clears every done flag so the events can
 * fire again.
 */
using System.Collections.Generic;

public class HKActionStates
{
    /// <summary>
    /// 状态名
    /// </summary>
    public string animatorStateName;

    /// <summary>
    /// 当前状态的事件集合
    /// </summary>
    public List<HKAnimatorEvent> states = new List<HKAnimatorEvent>();

    public HKActionStates(string _stateName)
    {
        this.animatorStateName = _stateName;
    }/// <summary>
     /// 检查是否是过渡接收
     /// </summary>
     /// <param name="_normalTime"></param>
     /// <param name="_event"></param>
    public void ReceiverAnimatorTransitionEvent(float _normalTime, AnimatorEvent _event)
    {
        // Lookup is by event type only, so an event type that was never registered changes
        // nothing.
        HKAnimatorEvent he = this.IsHaveState(_event);

        if (he != null)
        {
            // 检测是否是过渡事件接收
            HKDebug.Log("ReceiverAnimatorTransitionEvent = " + he.eventType, "g", "HKDEBUG");
            // Once this entry is done, ReceiverAnimatorEvent returns null whenever its scan
            // reaches it.
            he.isDone = true;
        }
    }


    /// <summary>
    /// 普通的事件的接收，需要判断是否用于过渡的。若是，则无任何效果
    /// </summary>
    /// <param name="_normlaTime"></param>
    /// <returns></returns>
    public HKAnimatorEvent ReceiverAnimatorEvent(float _normlaTime)
    {
        for (int i = 0; i < this.states.Count; i++)
        {
            HKAnimatorEvent tmp = states[i];

            if (tmp == null)
                continue;

            // The scan stops at the first done entry in list order. For example, once the entry at
            // index 0 has fired, every later call returns null until ResetAllState runs.
            if (tmp.isDone == true)
            {
                // 如果是过渡动画，因此不要让其产生任何逻辑响应
                return null;
            }

            // The comparison is strict, so an entry with time 0 fires on the first call with any
            // positive normalized time, but not at exactly 0.
            if (_normlaTime > tmp.eventTime)
            {
                HKDebug.Log("animator name = " + this.animatorStateName +
                    "    state = " + tmp.eventType + "         _normalTime = " + _normlaTime, "g", "HKDEBUG");
                // Entries of other types are marked done here but not returned, so the caller only
                // ever receives an OnStateEnter entry.
                tmp.isDone = true;

                if (tmp.eventType == AnimatorEvent.OnStateEnter)
                {
                    // 普通事件处理
                    return tmp;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// 添加监听事件
    /// </summary>
    /// <param name="_stateEventName"></param>
    /// <param name="_time"></param>
    /// <param name="_transition"></param>
    public void AddStateEvent(AnimatorEvent _stateEventName, float _time, bool _transition = false)
    {
        // A second registration of the same type is ignored, and the first registered time is
        // kept.
        if (IsHaveState(_stateEventName) != null)
        {
            HKDebug.Log("包含重复的状态监听", "g", "HKDEBUG");
            return;
        }

        if (_stateEventName == AnimatorEvent.OnStateEnter)
        {
            // An OnStateEnter entry always gets time 0, whatever time was passed.
            _time = 0.0f;
        }
        states.Add(new HKAnimatorEvent()
        {
            eventType = _stateEventName,
            eventTime = _time,
            isDone = false,
            isTransitionEvent = _transition,
        });
    }

    /// <summary>
    /// 检测是否包含事件
    /// </summary>
    /// <param name="_animatorEvent"></param>
    /// <returns></returns>
    private HKAnimatorEvent IsHaveState(AnimatorEvent _animatorEvent)
    {
        if (states.Count <= 0) return null;

        for (int i = 0; i < states.Count; i++)
        {
            HKAnimatorEvent tmp = states[i];
            if (tmp.eventType == _animatorEvent)
                return tmp;
        }

        return null;
    }

    /// <summary>
    /// 重置所有状态人
    /// </summary>
    public void ResetAllState()
    {
        // Only the done flags are cleared; the times and transition flags stay as they were added.
        for (int i = 0; i < states.Count; i++)
        {
            HKAnimatorEvent tmp = states[i];
            tmp.isDone = false;
        }
    }
}
