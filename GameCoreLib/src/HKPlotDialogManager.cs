/*
 * Loads dialog table rows into an id-keyed dictionary for lookup, and opens the plot dialog window
 * to play a range of dialog ids. LoadTableData must run before getLineByID, because lookups read
 * only the dictionary it fills from rawDatas. Both PlayPlot overloads open the window through
 * HKUIManager, take its HKPlotDialogWindow component and forward the start and end ids at the
 * Hight layer. One overload passes trap, auto, dream and skip options, and the other passes a
 * completion callback.
 */
using System.Collections.Generic;
using CatLib;
using UnityEngine;

[DataManager("plot_dialogdata")]
public class HKPlotDialogManager : DataBaseManager<HKPlotDialogManager, table_plot_dialogdata>
{
    /// <summary>
    /// 剧情地图数据
    /// </summary>
    private readonly Dictionary<int, table_plot_dialogdata> plotDialogDictionary = new Dictionary<int, table_plot_dialogdata>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        // Walks rawDatas after the base load; a repeated id overwrites the earlier entry, so the
        // last row with that id wins.
        for (int _i = 0; _i < rawDatas.Count; _i++)
        {
            var _table = rawDatas[_i];
            if (plotDialogDictionary.ContainsKey(_table.id))
            {
                plotDialogDictionary[_table.id] = _table;
            }
            else
            {
                plotDialogDictionary.Add(_table.id, _table);
            }
        }
    }
    public table_plot_dialogdata getLineByID(int id)
    {
        // A missing id logs an error and yields null, so callers must check the result before
        // using it.
        if (plotDialogDictionary.ContainsKey(id))
            return plotDialogDictionary[id];
        HKDebug.Error("找不到数据对话表数据条目，id:" + id);
        return null;
    }
    public void PlayPlot(int _startID, int _endID, int _endTrapId = -1, float _isAuto = -1, bool _isDream = false, int _skipTrap = -1)
    {
        //如果窗口已经关闭
        var _plot = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.PlotDialogWindow, false);
        // When OpenWindow returns null, the request is logged and dropped before GetComponent is
        // reached.
        if (_plot == null)
        {
            HKDebug.Error("在对话框窗口被禁止时，播放了剧情对话。严重错误");
            return;
        }
        HKPlotDialogWindow _plotDialogWindow = _plot.GetComponent<HKPlotDialogWindow>();
        _plotDialogWindow.PlayPlot(_startID, _endID, _endTrapId, HKPlotDialogWindow.PlayLayer.Hight, _isAuto, _isDream, _skipTrap);
    }

    public void PlayPlot(int _startID, int _endID, System.Action _action)
    {
        //如果窗口已经关闭
        var _plot = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.PlotDialogWindow, false);
        if (_plot == null)
        {
            HKDebug.Error("在对话框窗口被禁止时，播放了剧情对话。严重错误");
            return;
        }
        HKPlotDialogWindow _plotDialogWindow = _plot.GetComponent<HKPlotDialogWindow>();
        _plotDialogWindow.PlayPlot(_startID, _endID, _action, HKPlotDialogWindow.PlayLayer.Hight);
    }
}
