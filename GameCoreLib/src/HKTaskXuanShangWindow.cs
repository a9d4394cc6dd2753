using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;

/// <summary>
/// 悬赏任务窗体, attached inside the task list window (its bounty tab). It shows the chapter the
/// bounty table names as current (HKTaskXuanShangManager.GetDefaultChapterId): the chapter's text
/// and its quests with the states the server sent (HKTaskXuanShangNetManager); it redraws when a
/// state comes back (TaskXuanShang_StateBack). A quest's reward button shows its rewards
/// (HKTaskManager.ShowRewardItems), whose window asks for them on close (GetTaskXuanShangReward).
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.Task_XuanShang, LayerType = WindowLayerType.PrimaryWindow)]
public class HKTaskXuanShangWindow : HKUIWindowBase
{
    public UILabel m_chapterLabel;
    public UIGrid m_taskGrid;
    public HKTaskXuanShangItem m_taskItem;

    private List<HKTaskXuanShangItem> m_items = new List<HKTaskXuanShangItem>();

    public override void OnOpen()
    {
        base.OnOpen();
        RefreshData();
    }

    protected override void RegisterEvent()
    {
        base.RegisterEvent();
        OnEvent(HKDispatcherEventDefine.TaskXuanShang_StateBack, (obj) =>
        {
            RefreshData();
        });
    }

    public void RefreshData()
    {
        HKTaskXuanShangManager tables = DataBaseManager<HKTaskXuanShangManager, table_task_xuanshang>.GetInstance();
        List<table_task_xuanshang> tasks = tables.GetXuanShangModelsByChapterId(tables.GetDefaultChapterId());
        m_chapterLabel.text = tables.GetMainPanelStr();
        for (int i = 0; i < tasks.Count; i++)
        {
            if (i >= m_items.Count)
            {
                HKTaskXuanShangItem item = NGUITools.AddChild(m_taskGrid.gameObject, m_taskItem.gameObject).GetComponent<HKTaskXuanShangItem>();
                item.onRewardClick = OnRewardClick;
                m_items.Add(item);
            }
            m_items[i].gameObject.SetActive(true);
            m_items[i].SetData(tasks[i], HKSingletonMonoBehaviour<HKTaskXuanShangNetManager>.GetInstance().GetTaskState(tasks[i].id));
        }
        for (int i = tasks.Count; i < m_items.Count; i++)
        {
            m_items[i].gameObject.SetActive(false);
        }
        m_taskGrid.repositionNow = true;
    }

    private void OnRewardClick(int _taskId)
    {
        HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().ShowRewardItems(_taskId, true);
    }
}
