/*
 * The task list window: three menu tabs choose between the main task, the branch tasks and the
 * bounty panel. SetLayer works out the task type from the tab's GameObject name and loads
 * objectives from HKTaskManager, and CreateTaskItemList lays them out with rows taken from a pool
 * by GetTaskListItem. Clicking a row attaches one shared detail panel under it, and clicking a
 * row's button either claims rewards or closes the window and starts the task. Global events
 * refresh single rows and the red badges, and m_selectMenuItem, m_currentTaskType and
 * m_selectListItem hold the state that these paths share.
 */
using CatLib;
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;
using ElnoDex;

/// <summary>
/// 任务列表窗口
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.TaskListWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKAllTaskListWindow : HKUIWindowBase, HKGuideCommpant
{
    /// <summary>
    /// 菜单项
    /// </summary>
    public List<HKUIMenuItem> m_menuLit = new List<HKUIMenuItem>();

    /// <summary>
    /// 任务列表item预制件
    /// </summary>
    public GameObject m_taskItemObject;

    /// <summary>
    /// 任务详细预制件
    /// </summary>
    public HKTaskListItemDescribe m_itemDescribe;

    /// <summary>
    /// 返回按钮
    /// </summary>
    public UIButton m_backButton;

    /// <summary>
    /// 任务列表UITable
    /// </summary>
    public UITable m_taskItemTable;

    /// <summary>
    /// 任务列表UIScrollView
    /// </summary>
    public UIScrollView m_scrollView;

    /// <summary>
    /// 悬赏Ui预制件
    /// </summary>
    public GameObject m_xuanshangObject;

    /// <summary>
    /// 选择的菜单项
    /// </summary>
    private HKUIMenuItem m_selectMenuItem;

    /// <summary>
    /// 选中的任务类型
    /// </summary>
    private HKTaskDefine.HKTaskType m_currentTaskType;

    /// <summary>
    /// 选中任务列表项
    /// </summary>
    private HKAllTaskListItem m_selectListItem;

    /// <summary>
    /// 缓存任务ITEM数据
    /// </summary>
    private List<HKAllTaskListItem> m_cacheTaskItemList = new List<HKAllTaskListItem>();

    /// <summary>
    /// 打开菜单项正整数
    /// </summary>
    private int m_openMenuItemIndex = 0;

    /// <summary>
    /// Awake registers the global listeners and the tab click handlers once per window instance;
    /// OnClose later resets m_currentTaskType, which the refresh handler compares against.
    /// </summary>
    void Awake()
    {
        //监听刷新任务列表事件
        HKSingletonMonoBehaviour<HKEventController>.GetInstance()
            .AddGlobleEventListener<int>(
                listener, 
                HKDispatcherEventDefine.TaskList_Refresh, 
                (_args) =>{
                    // The event payload is a task id, and the table row is looked up only to learn
                    // that task's type.
                    int taskID = _args;
                    table_task taskJsonData = DataBaseManager<HKTaskDataManager, table_task>.GetInstance().GetDataById(taskID);
                    // For example, an event for a Branch task while the Main tab is showing does
                    // nothing, and the badges are not updated either.
                    if (taskJsonData.local_task_type == m_currentTaskType)//当前任务类型是这个类型时才刷新
                    {
                        RefreshTaskItem(taskID);
                        // Order matters: RefreshBranchRedPoint clears the main badge, so
                        // RefreshMainTaskRedPoint runs after it.
                        RefreshBranchRedPoint();
                        RefreshMainTaskRedPoint();
                    }
                });

        //监听挂机悬赏状态
        HKSingletonMonoBehaviour<HKEventController>.GetInstance()
            .AddGlobleEventListener<int>(
                listener,
                HKDispatcherEventDefine.TaskXuanShang_StateBack,
                (_args) =>
                {
                    RefreshXuanShangRedPoint();
                }
            );

        //注册模块开启事件
        App.Make<IEventComponent>()
            .AddGlobleEventListener(
                this,
                HKDispatcherEventDefine.Model_Open,
                (_on) =>
                {
                    // The boxed payload is cast through int to the module enum; only the bounty
                    // module's opening refreshes a badge.
                    HKModuleDefine.moduleType moduleType = (HKModuleDefine.moduleType)(int)_on;
                    if (moduleType == HKModuleDefine.moduleType.Task_XuanShang)
                    {
                        RefreshXuanShangRedPoint();
                    }
                }
           );

        for (int i = 0; i < m_menuLit.Count; i++)
        {
            HKUIMenuItem item = m_menuLit[i];
            // Every tab click goes through SetLayer with the clicked menu item.
            item.m_click += SetLayer;
        }

        // These indexes assume at least three menu items; the same positions are used by the badge
        // methods: 0 for main, 1 for branch and 2 for bounty.
        m_menuLit[0].ChangeName("Main");
        m_menuLit[1].ChangeName("Sub");
        m_menuLit[2].ChangeName("Bounty");

        EventDelegate.Add(m_backButton.onClick, CloseWindow);
    }

    /// <summary>
    /// 打开菜单项
    /// </summary>
    public void OpenMenuItem(int _menuItem)
    {
        m_openMenuItemIndex = _menuItem;
        // The index must be inside m_menuLit. Passing the index of the tab that is already open
        // does nothing, because SetLayer returns early.
        SetLayer(m_menuLit[m_openMenuItemIndex]);
    }

    /// <summary>
    /// 设置显示那一层
    /// </summary>
    /// <param name="_menuItem"></param>
    private void SetLayer(HKUIMenuItem _menuItem)
    {
        // This compares references. OnClose sets m_selectMenuItem to null, so the first selection
        // after reopening always rebuilds.
        if (m_selectMenuItem == _menuItem)//当前菜单已经打开返回
        {
            return;
        }
        m_selectMenuItem = _menuItem; 
        SetTitle(m_selectMenuItem.labelName.text);
        // The selection is dropped because the rows are about to be rebuilt or hidden.
        m_selectListItem = null;
        // The bounty panel is closed on every tab switch and attached again only when the bounty
        // tab is chosen.
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.Task_XuanShang);//关闭悬赏UI
        // The scroll view stays hidden until CreateTaskItemList shows it again; the bounty tab
        // returns before that, so the list stays hidden there.
        m_scrollView.gameObject.SetActive(false);

        HKUIMenuTool.SetItemSelected(m_menuLit, m_selectMenuItem);

        string name = m_selectMenuItem.gameObject.name;
        List<HKTaskObjective> taskObjectiveList = null;
        // The tab is matched by its GameObject name. A name that matches no case leaves
        // taskObjectiveList null and m_currentTaskType unchanged, so CreateTaskItemList only
        // clears the list.
        switch (name)
        {
            case "1_Button_Main":
                m_currentTaskType = HKTaskDefine.HKTaskType.MainLine;
                // The Main tab shows at most one task, the one GetNewesTaskData returns; if that
                // is null, the list stays null and the tab shows no rows.
                HKTaskObjective _mainTask = HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().GetNewesTaskData();
                if (_mainTask != null)
                {
                    taskObjectiveList = new List<HKTaskObjective>();
                    taskObjectiveList.Add(_mainTask);
                }
                break;
            case "2_Button_Branch":
                m_currentTaskType = HKTaskDefine.HKTaskType.Branch;
                taskObjectiveList = HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().GetTaskData(HKTaskDefine.HKTaskType.Branch);
                break;
            case "3_Button_XuanShang":
                // None here means TaskList_Refresh events are ignored while the bounty tab is
                // open.
                m_currentTaskType = HKTaskDefine.HKTaskType.None;
                // If the bounty module is not open, nothing is shown; otherwise the bounty window
                // is attached under m_xuanshangObject.
                if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Task_XuanShang))
                {
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.Task_XuanShang);
                }
                else
                {
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().Attach<HKTaskXuanShangWindow>(HKUIDefine.WindowType.Task_XuanShang, this, m_xuanshangObject.transform, Vector3.zero);
                }
                return;
        }
        CreateTaskItemList(taskObjectiveList);
    }

    /// <summary>
    /// 创建任务列表项
    /// </summary>
    /// <param name="_taskItemList">任务列表</param>
    private void CreateTaskItemList(List<HKTaskObjective> _taskItemList)
    {
        // The detail panel is moved back under the window before the rows are hidden, so it is not
        // left inside a row that gets reused.
        m_itemDescribe.gameObject.SetActive(false);
        m_itemDescribe.transform.parent = transform;

        // Each cached row goes back to the pool: it is deactivated and moved out of the table so
        // that Reposition ignores it.
        for (int i = 0; i < m_cacheTaskItemList.Count; i++)
        {
            m_cacheTaskItemList[i].gameObject.SetActive(false);
            m_cacheTaskItemList[i].transform.parent = transform;
        }

        // A null list shows an empty scroll view. An empty list that is not null takes the normal
        // path with zero rows.
        if (_taskItemList == null)
        {
            m_scrollView.gameObject.SetActive(true);
            return;
        }

        for (int j = 0; j < _taskItemList.Count; j++)
        {
            HKTaskObjective taskObjective = _taskItemList[j];

            HKAllTaskListItem item = GetTaskListItem();
            // Rows built here are named by task id; rows added later by RefreshTaskItem are named
            // by a count instead.
            item.gameObject.name = taskObjective.m_taskJsonData.id.ToString();
            item.SetData(taskObjective);
        }

        m_scrollView.gameObject.SetActive(true);
        // Reposition runs only after every row is parented and active, and ResetPosition then
        // scrolls back to the start.
        m_taskItemTable.Reposition();
        m_scrollView.ResetPosition();

        // Every cached row was deactivated above, so GetTaskListItem handed out index 0 first;
        // with exactly one task, m_cacheTaskItemList[0] is that task's row, and it is selected
        // automatically.
        if (_taskItemList.Count == 1)
        {
            m_cacheTaskItemList[0].ItemClick(null);
        }
    }

    /// <summary>
    /// 任务Item点击，此方法要知道哪一层中要创建任务Item
    /// </summary>
    /// <param name="_item"></param>
    private void TaskLinkItemClick(HKAllTaskListItem _item)
    {
        int mCount;
        int i;
        HKAllTaskListItem other;
        // A newly clicked row opens the detail panel below. Clicking the row that is already
        // selected closes it, except on the Main tab, where the panel stays open.
        if (m_selectListItem != _item)//当前不是选中的ITEM，显示描述文本
        {
            m_selectListItem = _item;
           
        }
        else//再次点击取消选中
        {
            string name = m_selectMenuItem.gameObject.name;
            if (name == "1_Button_Main")
            {
                return;
            }
            m_selectListItem = null;      
            m_itemDescribe.gameObject.SetActive(false);        
            m_itemDescribe.transform.parent = transform;

            // The table is laid out again after the panel is removed, so the rows close the gap it
            // left.
            m_taskItemTable.Reposition();

            mCount = m_cacheTaskItemList.Count;
            // With nothing selected, every visible row returns to the default sprite.
            for (i = 0; i < mCount; i++)
            {
                other = m_cacheTaskItemList[i];
                if (other.gameObject.activeSelf)
                {
                    other.m_itemButton.spriteName = "DC_UI_Com_Button_shenlian_Left_Default";
                }
            }
            return;
        }

        //再次选中重新创建一份二级节点数据
        m_itemDescribe.transform.parent = _item.transform;
        // Setting a Transform's parent keeps its world transform, so the local scale and position
        // are reset to place the panel at the row's origin.
        m_itemDescribe.transform.localScale = Vector3.one;
        m_itemDescribe.transform.localPosition = Vector3.zero;
        m_itemDescribe.gameObject.SetActive(true);
        m_itemDescribe.SetData(_item.m_taskObjectiveData);

        // Reposition runs after the panel is active and filled, so the layout accounts for it.
        m_taskItemTable.Reposition();

        _item.m_itemButton.spriteName = "DC_UI_Com_Button_shenlian_Left_Selected";
        mCount = m_cacheTaskItemList.Count;
        for (i = 0; i < mCount; i++)
        {
            other = m_cacheTaskItemList[i];
            if (other.gameObject.activeSelf && _item != other)
            {
                other.m_itemButton.spriteName = "DC_UI_Com_Button_shenlian_Left_Default";
            }
        }
        // The sound plays only on selection; the deselect path returns before this line.
        HKAudio.Play("菜单中页签选择");
    }

    /// <summary>
    /// 处理某个二级任务项
    /// </summary>
    /// <param name="_item"></param>
    private void ClickItemOperation(HKAllTaskListItem _item)
    {
        // A NoSubmit task asks the task manager to show its rewards and leaves the window open.
        // Any other state closes the window first; then a main task runs QuickTask, a branch task
        // broadcasts event 1091 with the objective, and other task types get nothing further.
        if (_item.m_taskObjectiveData.m_taskState == HKTaskDefine.HKTaskState.NoSubmit)
        {
            HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().ShowRewardItems(_item.m_taskObjectiveData.m_taskId, false);
        }
        else
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.TaskListWindow);

            if (_item.m_taskObjectiveData.m_taskJsonData.local_task_type == HKTaskDefine.HKTaskType.MainLine)
            {
                HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().QuickTask(true, 0);
            }
            else if (_item.m_taskObjectiveData.m_taskJsonData.local_task_type == HKTaskDefine.HKTaskType.Branch)
            {                                                
                HKEventSystem.getInstance().broadcastEvent<HKTaskObjective>(1091, _item.m_taskObjectiveData);
            }
        }
        // The sound plays on both paths.
        HKAudio.Play("菜单中页签选择");        
    }

    /// <summary>
    /// 刷新主线红点
    /// </summary>
    private void RefreshMainTaskRedPoint()
    {
        bool haveTask = HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().HaveNoCommitTask_ByType(HKTaskDefine.HKTaskType.MainLine);
        m_menuLit[0].ShowRed(haveTask);
    }

    /// <summary>
    /// 刷新支线红点
    /// </summary>
    private void RefreshBranchRedPoint()
    {
        m_menuLit[0].ShowRed(false);
        bool haveTask = HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().HaveNoCommitTask_ByType(HKTaskDefine.HKTaskType.Branch);
        m_menuLit[1].ShowRed(haveTask);
    }

    /// <summary>
    /// 刷新悬赏红点
    /// </summary>
    private void RefreshXuanShangRedPoint()
    {
        // The badge shows only when the net manager reports state 1 for the task_xuanshang row
        // that GetChapterRewardState returns; any other state hides it.
        table_task_xuanshang _taskData = DataBaseManager<HKTaskXuanShangManager, table_task_xuanshang>.GetInstance().GetChapterRewardState();
        int _taskState = HKSingletonMonoBehaviour<HKTaskXuanShangNetManager>.GetInstance().GetTaskState(_taskData.id);
        bool _haveTask = _taskState == 1 ? true : false;
        m_menuLit[2].ShowRed(_haveTask);
    }

    /// <summary>
    /// 刷新某个任务ITEM
    /// </summary>
    /// <param name="_taskId">任务ID</param>
    private void RefreshTaskItem(int _taskId)
    {
        // This scans the visible rows for the task. If the task is FINISHED, its row is hidden and
        // the detail panel is released if that row was selected; otherwise only the row's button
        // is refreshed. If no visible row held the task and none was hidden, a new row is added.
        bool _haveItem = false;
        bool _haveFinishTask = false;
        // The count is taken after any hiding and names the new row; for example, two visible rows
        // give the name "2".
        int itemActiveTrueCount = 0;//记住活动状态的item数量

        for (int i = 0; i < m_cacheTaskItemList.Count; i++)
        {
            HKAllTaskListItem item = m_cacheTaskItemList[i];
            // Only active rows are matched, because inactive pooled rows can still hold objectives
            // from earlier lists.
            if (item.gameObject.activeSelf && item.m_taskObjectiveData.m_taskId == _taskId)
            {
                HKTaskObjective _taskObjective = item.m_taskObjectiveData;
                if (_taskObjective.m_taskState == HKTaskDefine.HKTaskState.FINISHED)
                {
                    _haveFinishTask = true;
                    item.gameObject.SetActive(false);//隐藏
                    item.transform.parent = transform;

                    if (m_selectListItem == item)
                    {
                        m_itemDescribe.gameObject.SetActive(false);
                        m_itemDescribe.transform.parent = transform;
                        m_selectListItem = null;
                    }
                }
                else
                {
                    // Only the button and its visibility change here; the name and progress labels
                    // keep the text from the last SetData.
                    item.RefreshButton();
                }
            }

            // This check runs after the possible hiding above, so a row that was just finished is
            // not counted.
            if (item.gameObject.activeSelf)
            {
                itemActiveTrueCount++;
                if (item.m_taskObjectiveData.m_taskId == _taskId)
                {
                    _haveItem = true;
                }
            }
        }

        if (!_haveItem && !_haveFinishTask)
        {
            HKAllTaskListItem item = GetTaskListItem();
            item.gameObject.name = itemActiveTrueCount.ToString();
            // The objective for a new row comes from the task manager by id, not from the event.
            HKTaskObjective _taskObjective = HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().GetTaskById(_taskId);
            item.SetData(_taskObjective);

            m_taskItemTable.Reposition();

            // The panel is redrawn after Reposition, so the added row shows at once.
            m_scrollView.panel.Refresh();

            // A new main task row is always selected. A new branch row is selected only when the
            // branch list holds exactly one task.
            if (_taskObjective.m_taskJsonData.local_task_type == HKTaskDefine.HKTaskType.MainLine)
            {
                item.ItemClick(null);

            }
            else if (_taskObjective.m_taskJsonData.local_task_type == HKTaskDefine.HKTaskType.Branch)
            {
                List<HKTaskObjective> _branchTaskList = HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().GetTaskData(HKTaskDefine.HKTaskType.Branch);
                if (_branchTaskList.Count == 1)
                {
                    item.ItemClick(null);
                }
            }
        }
    }

    /// <summary>
    /// 获取HKAllTaskListItem对象
    /// </summary>
    private HKAllTaskListItem GetTaskListItem()
    {
        // This pools rows: the first inactive cached row is reused; if there is none, the prefab
        // is instantiated and the new row is added to the cache for good.
        HKAllTaskListItem item = null;
        GameObject go = null;
        for (int i = 0; i < m_cacheTaskItemList.Count; i++)
        {
            HKAllTaskListItem _item = m_cacheTaskItemList[i];
            if (!_item.gameObject.activeSelf)
            {
                item = _item;
                go = item.gameObject;
                break;
            }
        }

        if (item == null)
        {
            go = GameObject.Instantiate(m_taskItemObject) as GameObject;
            item = go.GetComponent<HKAllTaskListItem>();
            // The handlers are attached only when a row is created, so reused rows are never
            // subscribed twice.
            item.onItemClick += TaskLinkItemClick;
            item.m_buttonClick += ClickItemOperation;
            m_cacheTaskItemList.Add(item);
        }

        // The row is put under the table, and its local transform is reset because changing the
        // parent keeps the world transform.
        go.transform.parent = m_taskItemTable.transform;
        go.transform.localScale = Vector3.one;
        go.transform.localPosition = Vector3.zero;
        go.SetActive(true);
        // A reused row may still show the selected sprite from before, so it is reset here.
        item.m_itemButton.spriteName = "DC_UI_Com_Button_shenlian_Left_Default";
        return item;
    }

    /// <summary>
    /// 关闭窗口
    /// </summary>
    private void CloseWindow()
    {
        // The bounty panel is closed first; SetLayer attaches it from this window.
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.Task_XuanShang);//隐藏悬赏UI
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.TaskListWindow);
    }

    public override void OnOpen()
    {
        base.OnOpen();

        // Tabs with a module type are shown only while that module is open; tabs with None keep
        // their current visibility.
        for (int i = 0; i < m_menuLit.Count; i++)
        {
            HKUIMenuItem item = m_menuLit[i];
            if (item.moduleType == HKModuleDefine.moduleType.None)
            {
                continue;
            }

            item.gameObject.SetActive(HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(item.moduleType));
        }

        // The main badge is refreshed after the branch badge, matching the order in the refresh
        // handler.
        RefreshBranchRedPoint();
        RefreshXuanShangRedPoint();
        RefreshMainTaskRedPoint();
    }

    public override void OnClose()
    {
        base.OnClose();
        // Clearing the selected tab lets the next SetLayer call rebuild even if the same tab is
        // chosen again.
        m_selectMenuItem = null;
        m_openMenuItemIndex = 0;
        m_currentTaskType = HKTaskDefine.HKTaskType.None;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // This removes the Model_Open listener that Awake registered with this window as its
        // owner.
        App.Make<IEventComponent>().RemoveGlobleEventListener(this, HKDispatcherEventDefine.Model_Open);
    }

    #region 引导

    /// <summary>
    /// 引导进度
    /// </summary>
    /// <param name="_baseData"></param>
    public void GuideProgress(HKGuideBaseData _baseData)
    {

    }

    /// <summary>
    /// 引导清理
    /// </summary>
    public void GuideClear()
    {

    }
    #endregion
}
