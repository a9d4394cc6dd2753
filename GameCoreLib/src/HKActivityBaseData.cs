using System;

/// <summary>
/// One activity's runtime record, as the activity data manager hands it out by activity id.
/// </summary>
[Serializable]
public class HKActivityBaseData
{
    /// <summary>
    /// Activity id (table id).
    /// </summary>
    public int m_ActivityId;

    /// <summary>
    /// Current state of the activity.
    /// </summary>
    public HKActivityState m_ActivityState = HKActivityState.None;

    /// <summary>
    /// Seconds left on the activity's current countdown (to its start while it is not open, to
    /// its end while it runs); 0 when none is running.
    /// </summary>
    public int CountDownTime;

    /// <summary>
    /// Seconds the running activity has left; 0 when it is not running.
    /// </summary>
    public int SurplusTime;

    /// <summary>
    /// The activity id (same as m_ActivityId), as the menu reads it.
    /// </summary>
    public int id
    {
        get { return m_ActivityId; }
    }

    /// <summary>
    /// True while the activity is in its Start state.
    /// </summary>
    public bool IsOpen()
    {
        return m_ActivityState == HKActivityState.Start;
    }
}
