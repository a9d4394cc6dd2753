/*
 * Keeps the set of modules still waiting to unlock and picks the lowest-level one to preview.
 * LoadModuleOpenTableDeal places each row of the module-open table into a preview dictionary, an
 * advance-notice dictionary, or both. DeleteOpenedModule and RemoveAdvanceNotice drop a module
 * from these once it opens. CurrPreviewData and GetNextOpenId re-sort the preview candidates by
 * unlock_level on every call. GetNextAdvanceNotice keeps its pick until that module is removed.
 * Setting DayCreateByServer sends two global refresh events, one for the menu and one for the
 * preview button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
public class HKPreviewFunctionDataManager : HKSingletonMonoBehaviour<HKPreviewFunctionDataManager>
{
    private int dayCreateByServer = 1;

    public int DayCreateByServer
    {
        get
        {
            return dayCreateByServer;
        }
        set
        {
            dayCreateByServer = value;
            // Every assignment sends the refresh events, even when the value does not change.
            RefershPreviewFunctionBtn();
        }
    }
    private table_model_open currPreviewData;

    public table_model_open CurrPreviewData
    {
        get
        {
            // The value is recomputed on each read, so it follows the current contents of
            // moduleDic without an explicit refresh.
            SetCurrentPreviewFunction();
            return currPreviewData;
        }
    }
    /// <summary>
    /// Preview candidates keyed by module type; only the first row seen for a type is kept.
    /// </summary>
    private Dictionary<HKModuleDefine.moduleType, table_model_open> moduleDic = new Dictionary<HKModuleDefine.moduleType, table_model_open>();

    public Dictionary<HKModuleDefine.moduleType, table_model_open> AdvanceNoticeData = new Dictionary<HKModuleDefine.moduleType, table_model_open>();

    public void LoadModuleOpenTableDeal(table_model_open _tempModel)
    {
        if (_tempModel == null)
        {
            return;
        }
        // An is_open_trailer of 1 goes only to previews, 2 goes to both dictionaries and 3 goes
        // only to advance notices; any other value stores nothing.
        if (_tempModel.is_open_trailer == 1 || _tempModel.is_open_trailer == 2)
        {
            if (!moduleDic.ContainsKey((HKModuleDefine.moduleType)_tempModel.model_id))
            {
                moduleDic.Add((HKModuleDefine.moduleType)_tempModel.model_id, _tempModel);
            }
        }
        if (_tempModel.is_open_trailer == 2 || _tempModel.is_open_trailer == 3)
        {
            // There is no ContainsKey check here, so a second row with the same model_id and a
            // value of 2 or 3 makes Dictionary.Add throw.
            AdvanceNoticeData.Add((HKModuleDefine.moduleType)_tempModel.model_id, _tempModel);
        }
    }
    /// <summary>
    /// 若模块开启 去除预告功能
    /// </summary>
    /// <param name="model_id"></param>
    public void RemoveAdvanceNotice(HKModuleDefine.moduleType model_id)
    {
        // The cached pick is cleared only when it is the module being removed, so the next
        // GetNextAdvanceNotice call chooses again.
        if (nextAdvanceNotice != null)
        {
            if (nextAdvanceNotice.model_id == (int)model_id)
            {
                nextAdvanceNotice = null;
            }
        }
        if (AdvanceNoticeData.ContainsKey(model_id))
        {
            AdvanceNoticeData.Remove(model_id);
        }
    }
    public table_model_open nextAdvanceNotice;

    public table_model_open GetNextAdvanceNotice()
    {
        // Once set, the same entry is returned until RemoveAdvanceNotice clears it, even if
        // lower-level entries are added later.
        if (nextAdvanceNotice == null && AdvanceNoticeData.Count > 0)
        {
            //排序
            var tmplist = AdvanceNoticeData.Values.ToList();
            // OrderBy is stable, so rows that tie on unlock_level keep the dictionary's
            // enumeration order.
            tmplist = tmplist.OrderBy(l => l.unlock_level).ToList();
            nextAdvanceNotice = tmplist[0];
        }
        return nextAdvanceNotice;
    }
    /// <summary>
    /// 产生预告的功能
    /// </summary>
    public void SetCurrentPreviewFunction()
    {
        var tmpList = GetPreviewFunctionList();
        // List.Sort is unstable, so when several modules share the lowest unlock_level, which one
        // becomes current is not fixed.
        tmpList.Sort((a, b) => a.unlock_level.CompareTo(b.unlock_level));
        if (tmpList.Count > 0)
        {
            currPreviewData = tmpList[0];
        }
        else
        {
            currPreviewData = null;
        }
    }
    /// <summary>
    /// 获取下一个开启的moduleId，如果没有返回0
    /// </summary>
    /// <param name="_modelId"></param>
    /// <returns></returns>
    public int GetNextOpenId(int _modelId)
    {
        var tmpId = 0;
        var tmpList = GetPreviewFunctionList();
        tmpList.Sort((a, b) => a.unlock_level.CompareTo(b.unlock_level));
        if (tmpList.Count > 0)
        {
            // Stays -1 until _modelId is found; the entry after it is then returned. Example: with
            // sorted levels 10 (id 5) and 20 (id 7), _modelId 5 gives 7, while _modelId 7 or an
            // unknown id leaves 0.
            var nowCount = -1;
            for (int i = 0; i < tmpList.Count; i++)
            {
                if (nowCount != -1)
                {
                    tmpId = tmpList[i].model_id;
                    break;
                }
                if (tmpList[i].model_id == _modelId)
                {
                    nowCount = i;
                }
            }
        }
        return tmpId;
    }

    /// <summary>
    /// 功能被解锁
    /// </summary>
    /// <param name="_moduleType"></param>
    public void DeleteOpenedModule(HKModuleDefine.moduleType _moduleType)
    {
        var tempRefresh = false;
        // Removing the module lets CurrPreviewData move on to the entry with the next lowest
        // unlock_level.
        if (moduleDic.ContainsKey(_moduleType))
        {
            moduleDic.Remove(_moduleType);
            tempRefresh = true;
        }
        if (moduleDic.Count <= 0)
        {
            tempRefresh = true;
        }
        else
        {
            var tempList = GetPreviewFunctionList();
            if (tempList.Count <= 0)
            {
                tempRefresh = true;
            }
        }
    }

    private List<table_model_open> GetPreviewFunctionList()
    {
        // A fresh list that skips null values, so callers can sort it without reordering or
        // changing moduleDic.
        var tmpList = new List<table_model_open>();
        foreach (var item1 in moduleDic)
        {
            if (item1.Value != null)
            {
                tmpList.Add(item1.Value);
            }
        }
        return tmpList;
    }

    public void RefershPreviewFunctionBtn()
    {
        // The menu refresh goes through the CatLib event component with the PreviewFunction module
        // type; the preview event then follows with a null payload.
        RefershMenuOpenModule();
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.EventSend_PreviewFunctionNull, null);
    }

    public void RefershMenuOpenModule()
    {
        var tmpManager = CatLib.App.Make<ElnoDex.IEventComponent>();
        tmpManager.SendGlobleEvent(HKDispatcherEventDefine.Globle_MenuWindow_Refresh_Btn_State_Event,HKModuleDefine.moduleType.PreviewFunction);
    }
}
