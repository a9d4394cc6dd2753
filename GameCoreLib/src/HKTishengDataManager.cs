/*
 * Keeps the module-open rows flagged for advance, keyed by module type, and tracks whether each
 * can currently advance. SetCacheIsAdvanceList fills the cache. UpdateAdvanceStates changes a
 * row's IsCanAdvance flag and then shows or hides the Tisheng menu button. HasTishengModules and
 * GetCanAdvanceList read the flags for callers such as the Tisheng window. ClearData empties the
 * cache so it can be filled again.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKTishengDataManager : HKSingletonMonoBehaviour<HKTishengDataManager>
{
    Dictionary<HKModuleDefine.moduleType, table_model_open> CacheIsAdvanceDict = new Dictionary<HKModuleDefine.moduleType, table_model_open>();

    #region 冲级神速的初始化
    public void SetCacheIsAdvanceList(table_model_open _data)
    {
        // Rows that are null or whose is_advance is not 1 are never cached, so later updates for
        // those modules have no effect.
        if (_data == null || _data.is_advance != 1)
        {
            return;
        }
        // Dictionary.Add throws on a duplicate key, so each module type can be registered only
        // once until ClearData runs.
        CacheIsAdvanceDict.Add(_data.moduleType, _data);
    }

    public void UpdateAdvanceStates(HKModuleDefine.moduleType _moduleType, bool _isCanAdvance)
    {
        // The flag changes only for modules that are both open and cached, but the button refresh
        // below runs in every case.
        if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(_moduleType)
            && CacheIsAdvanceDict.ContainsKey(_moduleType))
        {
            CacheIsAdvanceDict[_moduleType].IsCanAdvance = _isCanAdvance;
        }
        SetShowHideTishengBtn();
    }

    /// <summary>
    /// 根据是否可以冲级神速，设置冲级神速按钮显示隐藏
    /// </summary>
    private void SetShowHideTishengBtn()
    {
        bool isHasTishengModules = HasTishengModules();

        var windowBase = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKMenuWindow>(HKUIDefine.WindowType.MenuWindow, false);
        // If the menu window or its Tisheng button is not found, the visibility state is simply
        // not applied.
        if (null != windowBase)
        {
            var btn = windowBase.GetMenuBtnByType(HKModuleDefine.moduleType.Tisheng);
            if (null != btn)
            {
                btn.SetMenuState(isHasTishengModules, false);
            }
        }
    }

    public bool HasTishengModules()
    {
        // Returns true at the first cached row whose flag is set, so the button shows while at
        // least one module can advance.
        foreach (var item in CacheIsAdvanceDict)
        {
            if (item.Value != null && item.Value.IsCanAdvance)
                return true;
        }
        return false;
    }

    public List<table_model_open> GetCanAdvanceList()
    {
        // A new list is built on each call, in the dictionary's enumeration order, holding only
        // rows that can advance.
        List<table_model_open> _list = new List<table_model_open>();
        foreach (var item in CacheIsAdvanceDict)
        {
            if (item.Value != null && item.Value.IsCanAdvance)
            {
                _list.Add(item.Value);
            }
        }
        return _list;
    }
    #endregion 冲级神速的初始化

    #region clear
    public void ClearData()
    {
        CacheIsAdvanceDict.Clear();
    }
    #endregion clear
}
