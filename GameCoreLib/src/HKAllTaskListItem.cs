/*
 * A single row of the task list. SetData stores a task objective, fills the name label and the
 * target description with the task manager's progress text after it, rebuilds the reward list and
 * then sets up the operation button. Start wires the operation button to Operation and the row
 * sprite to ItemClick; both only pass this row to whatever delegates the owner has assigned.
 * RefreshButton can be run again on its own after the task's state changes, without touching the
 * labels or rewards.
 */
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;

public class HKAllTaskListItem : MonoBehaviour
{
    /// <summary>
    /// 任务Item按钮点击委托
    /// </summary>
    /// <param name="_item"></param>
    public delegate void OnButtonClickDelegate(HKAllTaskListItem _item);

    /// <summary>
    /// 任务Item点击委托
    /// </summary>
    /// <param name="_item"></param>
    public delegate void OnItemClickDelegate(HKAllTaskListItem _item);

    /// <summary>
    ///任务Item点击响应事件
    /// </summary>
    public OnItemClickDelegate onItemClick;

    /// <summary>
    ///任务Item按钮点击响应事件
    /// </summary>
    public OnButtonClickDelegate m_buttonClick;

    /// <summary>
    /// 任务简介
    /// </summary>
    public UILabel m_taskNameLabel;

    /// <summary>
    /// 任务描述
    /// </summary>
    public UILabel m_taskSamplerDes;

    /// <summary>
    /// 按钮描述
    /// </summary>
    public UILabel m_buttonDes;

    /// <summary>
    /// 任务操作按钮
    /// </summary>
    public UIButton m_operationButton;

    /// <summary>
    /// 任务Item按钮
    /// </summary>
    public UISprite m_itemButton;

    /// <summary>
    /// 奖励Item管理器
    /// </summary>
    public HKRewardItemManager m_rewardItemManager;
    
    /// <summary>
    /// 任务对象数据
    /// </summary>
    public HKTaskObjective m_taskObjectiveData;


    private void Start()
    {
        // Start runs once per instance, so a row that is reused from a pool keeps exactly one
        // subscription; SetData may already have run before Start does.
        EventDelegate.Add(m_operationButton.onClick, Operation);
        // ItemClick ignores the GameObject it receives, so other code can call ItemClick(null) to
        // act as if the row was clicked.
        UIEventListener.Get(m_itemButton.gameObject).onClick += ItemClick;
    }

    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="_task">任务对象数据</param>
    public void SetData(HKTaskObjective _task)
    {
        m_taskObjectiveData = _task;
        m_taskNameLabel.text = m_taskObjectiveData.m_taskJsonData.name_i18n;
        string taskProgressStr = HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().GetTaskProgressStr(_task);
           
        // The progress text is appended with no separator.
        m_taskSamplerDes.text = m_taskObjectiveData.m_taskJsonData.target_desc_i18n + taskProgressStr;
        // Rewards are rebuilt on every call, so a reused row never shows the goods of its previous
        // task.
        RefresRewardItems();
        RefreshButton();
    }

    /// <summary>
    /// 创建奖励物品
    /// </summary>
    private void RefresRewardItems()
    {
        HKTaskObjective _taskObjective = m_taskObjectiveData;
        List<KeyValuePair<int, int>> goods = _taskObjective.m_taskJsonData.local_allAdd_goods;
        m_rewardItemManager.CreateRewardList(goods, CommonTools.HKUIItemType.ShowItemInfomation);
    }

    /// <summary>
    /// 刷新按钮
    /// </summary>
    public void RefreshButton()
    {
        HKTaskObjective _taskObjective = m_taskObjectiveData;

        // States outside the three cases, such as FINISHED, clear the button text, pass an empty
        // sprite name and hide the button.
        string m_buttonSpriteName = string.Empty;
        // CanAccept and UNFINISHED share one Proceed button; NoSubmit shows Claim with a different
        // sprite.
        switch (_taskObjective.m_taskState)
        {
            case HKTaskDefine.HKTaskState.CanAccept:
                m_buttonDes.text = "Proceed";
                m_buttonSpriteName = "DC_UI_Com_Button_Blue";
                break;
            case HKTaskDefine.HKTaskState.UNFINISHED:
                m_buttonDes.text = "Proceed";
                m_buttonSpriteName = "DC_UI_Com_Button_Blue";
                break;
            case HKTaskDefine.HKTaskState.NoSubmit:
                m_buttonDes.text = "Claim";
                m_buttonSpriteName = "DC_UI_Com_Button_Orange";
                break;
            default:
                m_buttonDes.text = string.Empty;
                break;
        }
        HKIconManager.SetImage(m_operationButton, HKAtlasDefine.COMMON_ICON_N, m_buttonSpriteName);


        // Visibility follows the sprite choice. For example, a NoSubmit task gets a sprite, so its
        // button shows, while a FINISHED task gets an empty name and stays hidden.
        bool _isActive = !string.IsNullOrEmpty(m_buttonSpriteName);
        // Player_UpgradeLevel tasks never show the button, whatever their state.
        if (_taskObjective.m_taskJsonData.local_target_type == HKTaskDefine.HKTargetType.Player_UpgradeLevel)
        {
            _isActive = false;
        }

        m_operationButton.gameObject.SetActive(_isActive);
    }

    /// <summary>
    /// 任务操作按钮响应事件
    /// </summary>
    public void Operation()
    {
        // With no subscriber the click does nothing; the window subscribes once, when it creates
        // the row.
        if (m_buttonClick != null)
        {
            m_buttonClick(this);
        }
    }

    /// <summary>
    /// 任务Item按钮响应事件
    /// </summary>
    public void ItemClick(GameObject _gameObject)
    {
        if (onItemClick != null)
        {
            onItemClick(this);
        }
    }
}
