using System;
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;

/// <summary>
/// Base of every window the UI service opens. The service instantiates the window once, calls Init,
/// and then OnOpen / OnClose each time it is shown or hidden; OnDispose runs when the window is
/// destroyed. Listeners added with OnEvent inside RegisterEvent live while the window is open.
/// Tab buttons added with AddTabButton call OnTabButtonClick when pressed.
/// </summary>
public class HKUIWindowBase : MonoBehaviour
{
    public UILabel titleLabel;

    /// <summary>
    /// The type and layer the window was opened as; set by the UI service.
    /// </summary>
    [NonSerialized]
    public HKUIDefine.WindowType WindowType = HKUIDefine.WindowType.None;
    [NonSerialized]
    public WindowLayerType LayerType = WindowLayerType.PrimaryWindow;

    /// <summary>
    /// The selected tab; kept across closes, so a reopened window can show the tab it was on.
    /// </summary>
    [NonSerialized]
    public HKUIMenuItem currTabItem;

    protected List<HKUIMenuItem> tabButtonList = new List<HKUIMenuItem>();

    private List<int> registeredEvents = new List<int>();

    /// <summary>
    /// Called once, after the window is instantiated and before it is first opened.
    /// </summary>
    public virtual void Init()
    {
    }

    /// <summary>
    /// Called each time the window is shown; registers its event listeners.
    /// </summary>
    public virtual void OnOpen()
    {
        RegisterEvent();
    }

    /// <summary>
    /// Called each time the window is hidden; drops the listeners added with OnEvent.
    /// </summary>
    public virtual void OnClose()
    {
        RemoveEvents();
    }

    /// <summary>
    /// Called after OnOpen, when the window is visible.
    /// </summary>
    public virtual void OnShow()
    {
    }

    /// <summary>
    /// Called when a window that stays instantiated is hidden by another one (HidePermanentWindow).
    /// </summary>
    public virtual void HideEvent()
    {
    }

    /// <summary>
    /// Called when the window's data changed and it should redraw (HKUIManager.UpdateWindow).
    /// </summary>
    public virtual void OnUpdateInfo()
    {
    }

    /// <summary>
    /// Called when the window is destroyed.
    /// </summary>
    public virtual void OnDispose()
    {
        RemoveEvents();
    }

    public virtual void OnDestroy()
    {
        OnDispose();
    }

    /// <summary>
    /// Whether the window was opened by a jump from another window that can be returned to
    /// (HKModulesOpenWindowManager sets it).
    /// </summary>
    public bool IsHoldOn;

    /// <summary>
    /// The sorting order the window is drawn at: the highest of its panels' (0 without a panel).
    /// A panel placed above the window takes this plus one.
    /// </summary>
    public int CurrentSortOrder
    {
        get
        {
            int order = 0;
            UIPanel[] panels = GetComponentsInChildren<UIPanel>(true);
            for (int i = 0; i < panels.Length; i++)
            {
                if (i == 0 || panels[i].sortingOrder > order)
                {
                    order = panels[i].sortingOrder;
                }
            }
            return order;
        }
    }

    /// <summary>
    /// The owner a window gives with its global listeners (AddGlobleEventListener): the window
    /// itself, so RemoveGlobleEventListener(this, ...) removes them.
    /// </summary>
    protected object listener
    {
        get { return this; }
    }

    protected virtual void RegisterEvent()
    {
    }

    /// <summary>
    /// Listens to a global event (HKDispatcherEventDefine) while the window is open.
    /// </summary>
    protected void OnEvent(int _eventId, Action<object> _callback)
    {
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener(this, _eventId, _callback);
        if (!registeredEvents.Contains(_eventId))
        {
            registeredEvents.Add(_eventId);
        }
    }

    internal void RemoveEvents()
    {
        if (registeredEvents.Count == 0)
        {
            return;
        }
        HKEventController controller = HKSingletonMonoBehaviour<HKEventController>.GetInstance();
        for (int i = 0; i < registeredEvents.Count; i++)
        {
            controller.RemoveGlobleEventListener(this, registeredEvents[i]);
        }
        registeredEvents.Clear();
    }

    public void SetTitle(string _titleStr)
    {
        if (null != titleLabel)
        {
            titleLabel.text = _titleStr;
        }
    }

    /// <summary>
    /// Shows the module's name from the module-open table as the title.
    /// </summary>
    public void SetTitle(HKModuleDefine.moduleType _moduleType)
    {
        table_model_open data = DataBaseManager<HKModuleOpenManager, table_model_open>.GetInstance().GetModuleOpenDataByModuleId(_moduleType);
        if (null != data)
        {
            SetTitle(data.model_name_i18n);
        }
    }

    #region tabs

    /// <summary>
    /// Adds a tab (once) and shows it; pressing it calls OnTabButtonClick.
    /// </summary>
    public void AddTabButton(HKUIMenuItem _item)
    {
        if (null == _item)
        {
            return;
        }
        if (!tabButtonList.Contains(_item))
        {
            tabButtonList.Add(_item);
        }
        _item.m_click = OnTabButtonClick;
        _item.gameObject.SetActive(true);
    }

    public void ClearTtabButtonList()
    {
        tabButtonList.Clear();
    }

    /// <summary>
    /// Makes the pressed tab the selected one.
    /// </summary>
    public virtual void OnTabButtonClick(HKUIMenuItem _menuClickItem)
    {
        if (null != currTabItem && currTabItem != _menuClickItem)
        {
            currTabItem.ChangeSelected(false);
        }
        currTabItem = _menuClickItem;
        if (null != currTabItem)
        {
            currTabItem.ChangeSelected(true);
        }
    }

    public void SelectTab(HKUIMenuItem _item)
    {
        OnTabButtonClick(_item);
    }

    public void SelectTabByIndex(int _index)
    {
        if (_index < 0 || _index >= tabButtonList.Count)
        {
            return;
        }
        SelectTab(tabButtonList[_index]);
    }

    /// <summary>
    /// Sorts the tabs by their module's order first, then selects by index.
    /// </summary>
    public void SelectTabByIndexAfterSort(int _index)
    {
        SortTabs();
        SelectTabByIndex(_index);
    }

    public void SelectTabByModuleType(HKModuleDefine.moduleType _moduleType)
    {
        for (int i = 0; i < tabButtonList.Count; i++)
        {
            if (tabButtonList[i].moduleType == _moduleType)
            {
                SelectTab(tabButtonList[i]);
                return;
            }
        }
    }

    /// <summary>
    /// Shows only the tabs whose module is open; true when any tab is left.
    /// </summary>
    public virtual bool CheckModuleOpen()
    {
        for (int i = 0; i < tabButtonList.Count; i++)
        {
            HKUIMenuItem item = tabButtonList[i];
            if (item.moduleType == HKModuleDefine.moduleType.None)
            {
                continue;
            }
            item.gameObject.SetActive(HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(item.moduleType));
        }
        return MenuItemsReposition();
    }

    /// <summary>
    /// Sorts the tabs by module order and lays the shown ones out again; true when any tab is shown.
    /// </summary>
    public virtual bool MenuItemsReposition()
    {
        SortTabs();
        bool anyShown = false;
        UIGrid grid = null;
        for (int i = 0; i < tabButtonList.Count; i++)
        {
            HKUIMenuItem item = tabButtonList[i];
            if (!item.gameObject.activeSelf)
            {
                continue;
            }
            anyShown = true;
            if (null == grid && null != item.transform.parent)
            {
                grid = item.transform.parent.GetComponent<UIGrid>();
            }
        }
        if (null != grid)
        {
            grid.Reposition();
        }
        return anyShown;
    }

    private void SortTabs()
    {
        int count = tabButtonList.Count;
        // List.Sort is not stable; the index keeps tabs of equal order in the order they were added.
        List<HKUIMenuItem> sorted = new List<HKUIMenuItem>(tabButtonList);
        sorted.Sort((a, b) =>
        {
            int c = a.GetOrderId(count).CompareTo(b.GetOrderId(count));
            return c != 0 ? c : tabButtonList.IndexOf(a).CompareTo(tabButtonList.IndexOf(b));
        });
        tabButtonList.Clear();
        tabButtonList.AddRange(sorted);
    }

    #endregion
}
