/// <summary>
/// Task row state that lazily loads its table_cbdg_task row and derives whether the reward can be
/// received.
/// </summary>
public class HKUIRuinsTaskItemModel
{
    public int taskId;
    public bool isReceive;
    public int progress;

    public bool isCanReceive
    {
        get
        {
            if (this.isReceive)
            {
                return false;
            }
            return this.progress >= this.TaskData.num;
        }
    }

    private table_cbdg_task taskData;
    public table_cbdg_task TaskData
    {
        get
        {
            // Reloads when taskId has changed since the last lookup, so a changed taskId fetches
            // its own row.
            if (this.taskData == null || this.taskData.id != this.taskId)
            {
                this.taskData = DataBaseManager<HKcbdgTaskDataManager, table_cbdg_task>.GetInstance().GetDataById(this.taskId);
            }
            return this.taskData;
        }
    }
}
