using GameCoreLib;
using UnityEngine;

/// <summary>
/// 主线任务进度: the city HUD's quest tracker, opened with the city windows
/// (CommonTools.ShowMainTaskProgress). It shows the newest main quest with its progress, redraws when
/// a quest changes (TaskList_Refresh), and a click goes to the quest (HKTaskManager.QuickTask).
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.TaskProgressWindow, LayerType = WindowLayerType.Permanent)]
public class HKTaskProgressWindow : HKUIWindowBase
{
    public UILabel m_taskLabel;
    public GameObject m_taskButton;

    void Start()
    {
        UIEventListener.Get(m_taskButton).onClick += OnTaskClick;
    }

    public override void OnOpen()
    {
        base.OnOpen();
        RefreshTask();
    }

    protected override void RegisterEvent()
    {
        base.RegisterEvent();
        OnEvent(HKDispatcherEventDefine.TaskList_Refresh, (obj) =>
        {
            RefreshTask();
        });
    }

    /// <summary>
    /// The newest main quest's name and progress; empty when there is none.
    /// </summary>
    private void RefreshTask()
    {
        HKTaskObjective _task = HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().GetNewesTaskData();
        if (_task == null)
        {
            m_taskLabel.text = string.Empty;
            return;
        }
        m_taskLabel.text = _task.m_taskJsonData.name_i18n + HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().GetTaskProgressStr(_task);
    }

    private void OnTaskClick(GameObject _go)
    {
        HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().QuickTask(true, 0);
    }
}
