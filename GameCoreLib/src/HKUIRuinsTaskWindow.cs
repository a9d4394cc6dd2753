/*
 * Modal window listing ruins tasks grouped by tab. Opening selects the first tab, which requests
 * that tab's tasks and blanks the list. SetData later shows a response only if its type still
 * matches the selected tab, sorted so that claimable tasks lead. ReceiveBack marks one task
 * claimed in the current list and re-sorts it.
 */
using System.Collections.Generic;
using System.Linq;
using GameCoreLib;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.RuinsTaskWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIRuinsTaskWindow : HKUIWindowBase, HKGuideCommpant
{
    public UIButton btnClose;
    public GameObject closeObj;
    public HKUIRuinsRankTypeItem[] typeItems;
    public AdvenceListContent m_wrap;

    int currItemType;
    HKUIRuinsRankTypeItem currTypeItem;
    void HKGuideCommpant.GuideProgress(HKGuideBaseData _baseData)
    {
    }
    void HKGuideCommpant.GuideClear()
    {
    }
    public void Awake()
    {
        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, gameObject, GetType().FullName);
        UIEventListener.Get(btnClose.gameObject).onClick += OnCloseWin;
        UIEventListener.Get(closeObj).onClick += OnCloseWin;
        for (int i = 0; i < typeItems.Length; i++) {
            typeItems[i].OnItemClick += OnTypeItemClick;
        }
    }

    public override void OnOpen()
    {
        base.OnOpen();
        ResetType();
        // ResetType cleared currTypeItem, so this click always passes the same-item guard and
        // selects the first tab.
        OnTypeItemClick(typeItems[0]);
    }

    public override void OnClose()
    {
        base.OnClose();
    }
    public void SetData(int _type, List<HKUIRuinsTaskItemModel> _list)
    {
        // Drops responses for a tab that is no longer selected.
        if (_type != currItemType)
            return;

        // OrderBy is stable and each later call becomes the primary key. The result is claimable
        // tasks first, then unclaimed before claimed, then ascending taskId.
        if (_list.Count > 1)
            _list = _list.OrderBy(l => l.taskId).
                OrderBy(l => l.isReceive).
                OrderByDescending(l => l.isCanReceive).ToList();

        m_wrap.setData(_list.ConvertAll<object>(l => l));
    }
    void OnCloseWin(GameObject go)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.RuinsTaskWindow);
    }
    public void ResetType()
    {
        currTypeItem = null;
        for (int i = 0; i < typeItems.Length; i++)
            typeItems[i].SetData(i + 1);
        ResetBtnRed();
    }
    void OnTypeItemClick(HKUIRuinsRankTypeItem _item)
    {
        if (currTypeItem == _item)
            return;
        if (null != currTypeItem)
            currTypeItem.ChangeSelected(false);
        currTypeItem = _item;
        currTypeItem.ChangeSelected(true);
        currItemType = _item.currType;
        HKRequestRuinsManager.RequestTask(currTypeItem.currType);
        // Empties the list until SetData delivers the requested tasks.
        m_wrap.setData(new List<object>());
    }
    public void ReceiveBack(int _type, int _taskId)
    {
        if (currItemType != _type)
            return;
        List<object> dataList = m_wrap.GetDataList();
        object obj;
        HKUIRuinsTaskItemModel model;
        for (int i = 0, max = dataList.Count; i < max; i++) {
            obj = dataList[i];
            model = obj as HKUIRuinsTaskItemModel;
            if (model.taskId == _taskId) {
                model.isReceive = true;
                break;
            }
        }
        // currItemType is passed so SetData's tab check passes and the changed task is re-sorted
        // into place.
        SetData(currItemType, m_wrap.GetDataList().ConvertAll(l => (HKUIRuinsTaskItemModel)l));
    }
    public void ResetBtnRed()
    {
        HKUIRuinsRankTypeItem typeItem;
        for (int i = 0; i < typeItems.Length; i++) {
            typeItem = typeItems[i];
            // Each tab's red dot reflects the task state of its own type.
            typeItem.ChangeRed(HKSingletonMonoBehaviour<HKRuinsRedManager>.GetInstance().CheckSingleTaskRed(typeItem.currType));
        }
    }
}
