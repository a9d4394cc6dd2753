using System;
using GameCoreLib;
using UnityEngine;

/// <summary>
/// 剧情对话: plays the lines of plot_dialogdata from one id to another, one after the other.
/// A line shows its speaker, portrait and text, plays its sound and loads its trap; a click (or,
/// when auto, the line's stay time) goes on to the next. At the end the window closes, then loads
/// the end trap or runs the caller's action. Skipping loads the skip trap instead.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.PlotDialogWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKPlotDialogWindow : HKUIWindowBase
{
    // Only Hight is named by the callers.
    public enum PlayLayer
    {
        Hight,
    }

    public UILabel nameLabel;
    public UILabel textLabel;
    public UITexture portrait;
    public UIButton skipBtn;
    public GameObject nextObj;
    public GameObject dreamObj;
    public GameObject focusObj;
    public UILabel focusNameLabel;

    private int currId;
    private int endId;
    private int endTrapId = -1;
    private int skipTrapId = -1;
    private float autoTime = -1;
    private float stayTime;
    private Action endAction;

    void Awake()
    {
        EventDelegate.Add(skipBtn.onClick, OnSkip);
        UIEventListener.Get(nextObj).onClick = (go) => Next();
    }

    /// <summary>
    /// Plays lines _startID to _endID; at the end loads _endTrapId (-1: none). With _isAuto 0 or
    /// more the lines go on by themselves after their stay time (_isAuto seconds where a line
    /// has none). Skipping loads _skipTrap (-1: the end is run as usual).
    /// </summary>
    public void PlayPlot(int _startID, int _endID, int _endTrapId, PlayLayer _layer, float _isAuto = -1, bool _isDream = false, int _skipTrap = -1)
    {
        endAction = null;
        endTrapId = _endTrapId;
        skipTrapId = _skipTrap;
        autoTime = _isAuto;
        dreamObj.SetActive(_isDream);
        Play(_startID, _endID, _layer);
    }

    /// <summary>
    /// Plays lines _startID to _endID, then runs _action.
    /// </summary>
    public void PlayPlot(int _startID, int _endID, Action _action, PlayLayer _layer)
    {
        endAction = _action;
        endTrapId = -1;
        skipTrapId = -1;
        autoTime = -1;
        dreamObj.SetActive(false);
        Play(_startID, _endID, _layer);
    }

    /// <summary>
    /// Shows the focus title with the focused one's name (a boss entering).
    /// </summary>
    public void SetFoCus(HKUIFocusWindow.TitleType _type, string _name)
    {
        focusObj.SetActive(true);
        focusNameLabel.text = _name;
    }

    // The window has one layer (Hight), so _layer changes nothing.
    private void Play(int _startID, int _endID, PlayLayer _layer)
    {
        currId = _startID;
        endId = _endID;
        focusObj.SetActive(false);
        ShowLine();
    }

    private void ShowLine()
    {
        table_plot_dialogdata line = DataBaseManager<HKPlotDialogManager, table_plot_dialogdata>.GetInstance().getLineByID(currId);
        if (null == line)
        {
            Finish();
            return;
        }
        nameLabel.text = HKTranslateTools.StringToDisplay(line.m_name_i18n);
        textLabel.text = HKTranslateTools.StringToDisplay(line.m_text_i18n);
        if (!string.IsNullOrEmpty(line.m_icon))
        {
            portrait.mainTexture = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetNormalTexture(line.m_icon);
        }
        if (!string.IsNullOrEmpty(line.m_audio))
        {
            HKAudio.Play(line.m_audio);
        }
        if (line.m_eventTrapID > 0)
        {
            HKGuanQiaPlay.LordTrap(line.m_eventTrapID);
        }
        stayTime = line.m_stayTime > 0 ? line.m_stayTime : autoTime;
    }

    void Update()
    {
        if (autoTime < 0)
        {
            return;
        }
        stayTime -= Time.deltaTime;
        if (stayTime <= 0)
        {
            Next();
        }
    }

    private void Next()
    {
        if (currId >= endId)
        {
            Finish();
            return;
        }
        currId++;
        ShowLine();
    }

    private void OnSkip()
    {
        if (skipTrapId == -1)
        {
            Finish();
            return;
        }
        int trap = skipTrapId;
        Close();
        HKGuanQiaPlay.LordTrap(trap);
    }

    private void Finish()
    {
        int trap = endTrapId;
        Action action = endAction;
        Close();
        if (trap != -1)
        {
            HKGuanQiaPlay.LordTrap(trap);
        }
        if (null != action)
        {
            action();
        }
    }

    private void Close()
    {
        autoTime = -1;
        endAction = null;
        endTrapId = -1;
        skipTrapId = -1;
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.PlotDialogWindow);
    }
}
