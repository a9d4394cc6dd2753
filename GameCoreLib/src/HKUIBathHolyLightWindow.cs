/*
 * Shows the bathing activity's progress as a bar split into equal segments, one per stage, with
 * numbered dots at the segment starts. Update events set the current stage and the progress within
 * it. The bar jumps to that point, then tweens segment by segment: each tween lasts the stage's
 * remaining span and starts the next when it finishes. A completion event fills the bar, opens the
 * reward window after one second and closes this one. The event handlers and the tween callbacks
 * share the stage counter, the progress value and the tween handle.
 */
using CatLib;
using CatLib.API.Timer;
using GameCoreLib;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 沐浴神光界面
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.BathHolyLightWindow, LayerType = WindowLayerType.Permanent)]
public class HKUIBathHolyLightWindow : HKUIWindowBase
{
    public UILabel MaxTime;

    public UILabel ActivityOpenTime;

    public UISprite BarValue;

    public UISprite BarBg;

    public HKUIBathHolyDotItem DotClone;

    public GameObject DotsParent;

    public HKUIBathHolyDotItem LastDot;

    public UILabel gotAllExpLabel;

    #region PrivateProperty
    /// <summary>
    /// Dot items already under DotsParent, reused before any clone is made.
    /// </summary>
    private List<HKUIBathHolyDotItem> cacheBathHolyDotsList = new List<HKUIBathHolyDotItem>();

    /// <summary>
    /// Holds N - 1 dots for N stage records; entry i shows stage i + 2, and LastDot marks the end
    /// of the bar.
    /// </summary>
    private List<HKUIBathHolyDotItem> activeDotsList = new List<HKUIBathHolyDotItem>();

    /// <summary>
    /// Width of one stage's bar segment in pixels.
    /// </summary>
    private float deltaSpacingValue;

    private byte currStageId;

    private int currProgressValue;

    private int currLastTime;

    private ITimer handler;

    private ITimer progressHandler;

    /// <summary>
    /// The running width tween; its finish callback drives the stage chain, so it is stopped and
    /// cleared wherever the chain must end.
    /// </summary>
    TweenWidth tw;
    #endregion

    /// <summary>
    /// InitView runs before base.OnOpen; stage and progress stay at 0 until the first update event.
    /// </summary>
    public override void OnOpen()
    {
        InitView();
        base.OnOpen();
        currStageId = 0;
        currProgressValue = 0;
    }

    protected override void RegisterEvent()
    {
        base.RegisterEvent();
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener<BathHlolyLightUpdateInfo>(this, HKDispatcherEventDefine.EventUpdate_BathHolyData, UpdateUIData);
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener<long>(this, HKDispatcherEventDefine.EventComplete_BathHolyLight, (_expValue) =>
        {
            if(null != tw)
            {
                tw.onFinished.Clear();
                tw.enabled = false;
            }
            // Clears and disables any running tween first so its finish callback cannot start
            // another stage, then fills the bar in 0.2 seconds.
            tw = TweenWidth.Begin(BarValue, 0.2f, BarBg.width);
            EventDelegate.Add(tw.onFinished, () =>
            {
                if (null != LastDot)
                {
                    LastDot.SetShowSelectedBg(true);
                }
            });

            // The one-second delay lets the fill finish before the reward window opens and this
            // window closes.
            App.Make<ITimerManager>().Make(() =>
            {
                var window= HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIBathHolyLightRewardWindow>(HKUIDefine.WindowType.BathHolyLightRewardWindow, false);
                if(null != window)
                {
                    window.SetData(_expValue);
                }
                CloseSelf();
            })
            .Delay(1f);
        });

        HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener<long>(this, HKDispatcherEventDefine.EventUpdate_AllBathHolyExpValue, (_allExpValue) =>
        {
            SetAllGotExpValue(_allExpValue);
        });
    }

    private void InitView()
    {
        InitDots();
        SetActivityTime();
        SetAllGotExpValue(0);
        // Falls back to 300 when the table gives no maximum time.
        MaxTime.text = string.Format("{0}S", HKSingletonMonoBehaviour<HKBathHolyLightDataManager>.GetInstance().GetMaxTime() != 0 ? HKSingletonMonoBehaviour<HKBathHolyLightDataManager>.GetInstance().GetMaxTime() : 300f);
        BarValue.width = 0;
    }

    /// <summary>
    /// 初始化进度点.
    /// </summary>
    private void InitDots()
    {
        AddDotsToCache();
        SetInitDotsData();
    }

    private void SetActivityTime()
    {
        ActivityOpenTime.text = HKSingletonMonoBehaviour<HKActivityTimeDataManager>.GetInstance().BathHolyLightActivityTime;
    }

    private void SetAllGotExpValue(long _value)
    {
        gotAllExpLabel.text = _value.ToString();
    }

    /// <summary>
    /// 将多余的进度点添加到缓存.
    /// </summary>
    private void AddDotsToCache()
    {
        if (null != DotsParent)
        {
            foreach (Transform child in DotsParent.transform)
            {
                if (null != child.GetComponent<HKUIBathHolyDotItem>())
                {
                    cacheBathHolyDotsList.Add(child.GetComponent<HKUIBathHolyDotItem>());
                }
            }
        }
    }

    private void SetInitDotsData()
    {
        // The guard stops the dots from being built a second time once the list is filled.
        if (activeDotsList.Count == 0)
        {
            int dotCount = HKSingletonMonoBehaviour<HKBathHolyLightDataManager>.GetInstance().GetBathHolyDataCount();
            deltaSpacingValue = GetDotsSpactingValue(dotCount);
            // Example: 6 records and a 600-wide bar give a spacing of 100 and five dots, numbered
            // 2 to 6, at x 100 to 500.
            for (int i = 0; i < dotCount - 1; i++)
            {
                HKUIBathHolyDotItem dot = null;
                if (cacheBathHolyDotsList.Count > i)
                {
                    dot = cacheBathHolyDotsList[i];
                }
                else
                {
                    dot = Instantiate(DotClone);
                }

                if (null != dot)
                {
                    dot.gameObject.transform.parent = DotsParent.transform;
                    dot.SetInitData(i + 2, deltaSpacingValue);
                    dot.gameObject.SetActive(true);
                    activeDotsList.Add(dot);
                }
            }

            // Cached dots beyond those needed are hidden.
            for (int i = dotCount - 1; i < cacheBathHolyDotsList.Count; i++)
            {
                cacheBathHolyDotsList[i].gameObject.SetActive(false);
            }
        }
    }

    private void UpdateUIData(BathHlolyLightUpdateInfo _updateInfo)
    {
        if (_updateInfo.HasFinished)
        {
            CloseSelf();
        }
        else
        {
            // StageId is 1-based like the table ids, and StageProgress is measured against that
            // stage's span.
            currLastTime = _updateInfo.LastTime;
            currStageId = _updateInfo.StageId;
            currProgressValue = _updateInfo.StageProgress;
            SetDotsStage();
            SetBarValue();
        }
    }

    /// <summary>
    /// 设置已到达的阶段.
    /// </summary>
    private void SetDotsStage()
    {
        // Dot i shows stage i + 2, so subtracting 2 maps the stage to its dot. Stage 4 gives 2,
        // which selects dots 0 to 2 and shows record 4's crit value on dot 2. The byte is promoted
        // to int, so stages 0 and 1 give a negative value and select no dot.
        int safeStageId = currStageId - 2;
        for (int i = 0; i < activeDotsList.Count; i++)
        {
            var dot = activeDotsList[i];
            if (null != dot)
            {
                if (i <= safeStageId)
                {
                    dot.SetShowSelectedBg(true);
                    dot.SetBaojiNum(0);
                }
                else
                {
                    dot.SetShowSelectedBg(false);
                    dot.SetBaojiNum(0);
                }

                if (i == safeStageId)
                {
                    dot.SetBaojiNum(HKSingletonMonoBehaviour<HKBathHolyLightDataManager>.GetInstance().GetBathHolyBaojiValueById(currStageId));
                }
            }
        }
    }

    /// <summary>
    /// 设置进度条.
    /// </summary>
    private void SetBarValue()
    {
        if (null != BarValue)
        {
            // Example with spacing 100: stage 3, progress 15 and a span of 30 give 200 + 50 = 250.
            float progressValue = (currStageId - 1) * deltaSpacingValue;
            float updateTime = HKSingletonMonoBehaviour<HKBathHolyLightDataManager>.GetInstance().GetDetalTimeById(currStageId);
            // A stage with no positive span adds nothing, so the bar sits at the start of its
            // segment.
            if (updateTime > 0)
            {
                progressValue += ((float)currProgressValue / updateTime) * deltaSpacingValue;
            }

            BarValue.width = (int)progressValue;
            TweenBarValue();
        }
    }

    private int GetCurrStageDeltaWidth(int _currStageId)
    {
        int deltaWidth = 0;
        float targetValue = HKSingletonMonoBehaviour<HKBathHolyLightDataManager>.GetInstance().GetDetalTimeById(_currStageId);
        if (targetValue - currProgressValue > 0)
        {
            int deltaTime = (int)targetValue - currProgressValue;
            deltaWidth = (int)deltaSpacingValue / deltaTime;
        }

        return deltaWidth;
    }

    private void TweenBarValue()
    {
        float targetValue = HKSingletonMonoBehaviour<HKBathHolyLightDataManager>.GetInstance().GetDetalTimeById(currStageId);
        // No tween starts when the stage's span is already used up or it has no record, and this
        // also ends the chain.
        if (targetValue - currProgressValue > 0)
        {
            float deltaTime = targetValue - currProgressValue;
            // Tweens to the end of the current segment over the time left in the stage.
            int targetWidth =(int)(currStageId * deltaSpacingValue);
            tw = TweenWidth.Begin(BarValue, deltaTime, targetWidth);
            tw.onFinished.Clear();
            EventDelegate.Add(tw.onFinished, () => 
            {
                currStageId++;
                // Stages run up to activeDotsList.Count + 1, the record count. With 6 records,
                // stage 7 goes to the else branch, which selects LastDot and snaps the bar to full
                // width.
                if (currStageId <= activeDotsList.Count + 1)
                {
                    currProgressValue = 0;
                    SetDotsStage();
                    TweenBarValue();
                    // Index currStageId - 2 is the dot at the start of the new segment, which the
                    // bar has just reached.
                    activeDotsList[currStageId - 2].PlayEffect();
                }
                else
                {
                    LastDot.SetShowSelectedBg(true);
                    BarValue.width = BarBg.width;
                    LastDot.PlayEffect();
                }
            });
        }
    }

    private float GetDotsSpactingValue(int _count)
    {
        int dertWidth = 0;
        if (null != BarBg && _count > 0)
        {
            // Integer division: a 500-wide bar and 6 records give 83, so the segments can end
            // short of the bar's right edge.
            dertWidth = BarBg.width / _count;
        }

        return dertWidth;
    }

    public override void OnClose()
    {
        UnRegisterEvents();
        if (null != handler)
        {
            App.Make<ITimerManager>().Cancel(handler.Queue);
        }
        // Clearing the tween's callbacks keeps the stage chain from running after the window
        // closes.
        if(null != tw)
        {
            tw.onFinished.Clear();
            tw.enabled = false;
        }

        base.OnClose();
    }

    private void UnRegisterEvents()
    {
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().RemoveGlobleEventListener(this, HKDispatcherEventDefine.EventUpdate_BathHolyData);
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().RemoveGlobleEventListener(this, HKDispatcherEventDefine.EventComplete_BathHolyLight);
    }

    private void CloseSelf()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.BathHolyLightWindow, true);
    }
}
