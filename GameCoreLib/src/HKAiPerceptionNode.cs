/*
 * Holds threshold events for one perception type. The owner feeds Perceive the current value, and
 * each event whose threshold is reached is removed before its action runs.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// AI的感知：被攻击次数、定时器、生命值达到某个值时执行登记的事件（每个事件只执行一次）
/// </summary>
public class HKAiPerceptionNode
{
    public enum PerceptionType
    {
        /// <summary>
        /// 被攻击次数达到值
        /// </summary>
        被攻击次数,
        /// <summary>
        /// 经过的秒数达到值
        /// </summary>
        定时器,
        /// <summary>
        /// 生命值百分比降到值以下
        /// </summary>
        生命值,
    }

    private class PerceptionEvent
    {
        public float value;
        public Action action;
    }

    public readonly PerceptionType type;
    private readonly List<PerceptionEvent> events = new List<PerceptionEvent>();

    public HKAiPerceptionNode(PerceptionType _type)
    {
        type = _type;
    }

    public void AddEvent(float _value, Action _action)
    {
        events.Add(new PerceptionEvent { value = _value, action = _action });
    }

    public void ClearAction()
    {
        events.Clear();
    }

    /// <summary>
    /// 感知当前值：达到条件的事件执行并移除
    /// </summary>
    public void Perceive(float _current)
    {
        // Walking from the end keeps removals from skipping entries.
        for (int i = events.Count - 1; i >= 0; i--)
        {
            // An action may clear or remove events, leaving i past the end.
            if (i >= events.Count)
            {
                continue;
            }
            PerceptionEvent e = events[i];
            // 生命值 fires at or below the value, and the others at or above it; with 生命值 and a value
            // of 30, a current value of 25 fires.
            bool reached = type == PerceptionType.生命值 ? _current <= e.value : _current >= e.value;
            if (reached)
            {
                // Removed before the action runs, so an action that calls Perceive again cannot
                // fire it twice; events added by an action are not seen until the next Perceive.
                events.Remove(e);
                if (null != e.action)
                {
                    e.action();
                }
            }
        }
    }
}
