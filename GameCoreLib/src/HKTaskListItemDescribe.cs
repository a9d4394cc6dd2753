/*
 * Detail panel for the selected task row. SetData fills the name and content labels, sets the
 * slider and the progress and target texts, and rebuilds the reward list, while the four section
 * titles are set once in Start. The window moves this one panel under whichever row is selected.
 */
using UnityEngine;
using System.Collections.Generic;

public class HKTaskListItemDescribe : MonoBehaviour
{
    /// <summary>
    /// 任务名称
    /// </summary>
    public UILabel m_taskNameLabel;

    /// <summary>
    /// 任务描述
    /// </summary>
    public UILabel m_taskDes;

    /// <summary>
    /// 任务进度滑动条
    /// </summary>
    public UISlider m_taskProgress;

    /// <summary>
    /// 任务目标
    /// </summary>
    public UILabel m_taskTarget;

    /// <summary>
    /// 任务进度描述
    /// </summary>
    public UILabel m_taskProgressDes;

    /// <summary>
    /// 标题1
    /// </summary>
    public UILabel m_labelTitle1;

    /// <summary>
    /// 标题2
    /// </summary>
    public UILabel m_labelTitle2;

    /// <summary>
    /// 标题3
    /// </summary>
    public UILabel m_labelTitle3;

    /// <summary>
    /// 标题4
    /// </summary>
    public UILabel m_labelTitle4;

    /// <summary>
    /// 奖励Itemm管理器
    /// </summary>
    public HKRewardItemManager m_rewadItemManager;

    void Start()
    {
        // Start runs only once, the first time the panel is active, so moving the panel between
        // rows does not set the titles again.
        m_labelTitle1.text = "Info:";
        m_labelTitle2.text = "Target:";
        m_labelTitle3.text = "Progress:";
        m_labelTitle4.text = "Rewards:";
    }

    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="_task"></param>
    public void SetData(HKTaskObjective _task)
    {
        HKTaskObjective task = _task;
        m_taskNameLabel.text = task.m_taskJsonData.name_i18n;
        m_taskDes.text = task.m_taskJsonData.content_desc_i18n;

        string taskProgress = string.Empty;
        float _taskProgress;
        // For task_type 1 the slider is all or nothing: full only in the NoSubmit state and empty
        // in every other state.
        if (task.m_taskJsonData.task_type == 1)//只有一次
        {
            if (task.m_taskState == HKTaskDefine.HKTaskState.NoSubmit)//可领取奖励的时候
            {
                _taskProgress = 1f;
            }
            else
            {
                _taskProgress = 0f;
            }
        }
        else
        {
            int progress = task.m_progress;
            int progressTotal = task.m_taskJsonData.local_progressTotal;
            // The 1f factor forces float division; for example, 3 of 10 gives 0.3, where integer
            // division would give 0.
            _taskProgress = progress / (progressTotal * 1f);
        }
        // The same progress string is shown on its own and also appended to the target text.
        taskProgress = HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().GetTaskProgressStr(_task);       
        m_taskProgress.value = _taskProgress;
        m_taskProgressDes.text = taskProgress;
        m_taskTarget.text = task.m_taskJsonData.target_desc_i18n + taskProgress;
        // Rewards are rebuilt on every call because the panel is reused for every selected task.
        RefresRewardItems(task);
    }

    /// <summary>
    /// 创建奖励物品
    /// </summary>
    private void RefresRewardItems(HKTaskObjective _taskObjective)
    {
        HKTaskObjective _task = _taskObjective;
        List<KeyValuePair<int, int>> goods = _task.m_taskJsonData.local_allAdd_goods;
        m_rewadItemManager.CreateRewardList(goods, CommonTools.HKUIItemType.ShowItemInfomation);
    }
}
