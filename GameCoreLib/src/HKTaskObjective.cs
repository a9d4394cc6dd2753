/// <summary>
/// Holds one quest's live state: the constructor loads its table row by id and starts the quest as
/// CanAccept. UpdateData applies the state from the server, but forces progress to the table total
/// once the quest is NoSubmit or FINISHED, so a total of 5 always reads 5/5.
/// </summary>
public class HKTaskObjective
{
    public int m_taskId;

    public int m_progress;

    public table_task m_taskJsonData;

    public HKTaskDefine.HKTaskState m_taskState;

    public bool isCommit = false;

    public bool m_showBlinkEffect = true;

    public HKTaskObjective(int _taskId)
    {
        m_taskId = _taskId;
        m_taskJsonData = DataBaseManager<HKTaskDataManager, table_task>.GetInstance().GetDataById(m_taskId);
        m_taskState = HKTaskDefine.HKTaskState.CanAccept;
    }

    public virtual void UpdateData(HKTaskDefine.HKTaskState _state, int _taskProgress)
    {
        m_taskState = _state;
        if (m_taskState == HKTaskDefine.HKTaskState.NoSubmit || m_taskState == HKTaskDefine.HKTaskState.FINISHED)
        {
            m_progress = m_taskJsonData.local_progressTotal;
        }
        else
        {
            m_progress = _taskProgress;
        }
    }
}
