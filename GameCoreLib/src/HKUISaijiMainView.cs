/*
 * Drives the season main panel: RefershData fills the stage timer, star row, stage icon, name,
 * score, rank, the target reward grid and the two activity slots from the HKSaijiDataManager
 * singleton and the season arrangement table. RegisterEvent subscribes to two global events: one
 * re-runs only the activity slots and the other re-runs the whole refresh. OnClose removes those
 * listeners and stops the three countdown coroutines. Each countdown is a coroutine started by
 * name that reads its start value from a field written just before it starts, or from the data
 * manager. Clicking a target item opens rewardView with that item's data, and clicking an activity
 * button jumps to that slot's module id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HKUISaijiMainView : HKUISaijiViewBase
{
    public UILabel stageTime;
    public UILabel lastTime;
    public UISprite stageIcon;
    public UILabel stageName;
    public UILabel stageScore;
    public UILabel rankLabel;
    public UILabel NoOnRank;

    public UILabel leftActiveTime;
    public UILabel rightActiveTime;

    public UISprite leftIcon;
    public UISprite rightIcon;

    public UILabel leftName;
    public UILabel rightName;

    public GameObject leftBtn;
    public GameObject rightBtn;

    public GameObject leftMask;
    public GameObject rightMask;

    public GameObject leftFx;
    public GameObject rightFx;

    /// <summary>
    /// RefershData walks this list from the last item to the first, giving each entry SetData(true)
    /// or SetData(false) according to its position and the current star count.
    /// </summary>
    public List<HKUISaijiStarItem> startList = new List<HKUISaijiStarItem>();

    public UIGrid targetGrid;
    public UIScrollBar scrollBar;
    public GameObject targetItemClone;
    public HKUISaijiRewardView rewardView;

    private List<HKUISaijiTargetItem> targetItemsInList = new List<HKUISaijiTargetItem>();

    /// <summary>
    /// Module ids for the left and right activity slots. SetLeftActivityData looks them up in the
    /// module-open, activity-table and activity net-data managers, and EventClick_ActivityBtn
    /// passes them to the jump call.
    /// </summary>
    private int leftActivityModelId = 803;
    private int rightActivityModelId = 801;

    /// <summary>
    /// These hold the seconds for CalLeftTime and CalRightTime. Each is written just before its
    /// coroutine restarts, because the coroutine copies the value when it begins.
    /// </summary>
    private int leftTimeLast = 0;
    private int rightTimeLast = 0;

    private void Start()
    {
        UIEventListener.Get(leftBtn.gameObject).onClick += EventClick_ActivityBtn;
        UIEventListener.Get(rightBtn.gameObject).onClick += EventClick_ActivityBtn;
    }

    public override void RegisterEvent()
    {
        base.RegisterEvent();
        // The ActivityNewTips payload is ignored; only the two activity slots are rebuilt, not the
        // whole panel.
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener(this, HKDispatcherEventDefine.ActivityNewTips, (int lastTime) =>
        {
            SetActivityData();
        });

        HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener(this, HKDispatcherEventDefine.SeasonInfoData_Back, (object o) =>
        {
            RefershData();
        });
    }

    private void SetActivityData()
    {
        // Side 0 is the left slot and side 1 is the right; one method handles both.
        SetLeftActivityData(0);
        SetLeftActivityData(1);
    }

    /// <summary>
    /// Chooses the widget set and module id for the side, then shows one of three states. If the
    /// module is locked, it shows the unlock-level text with the mask on and the effect off. If the
    /// activity is known but IsOpen is false, it shows a countdown with the mask on and the effect
    /// off. Otherwise it shows the opening text with the mask off and the effect on.
    /// </summary>
    private void SetLeftActivityData(int _sideType)
    {
        UILabel _name = null;
        UILabel _time = null;
        UISprite _icon = null;
        GameObject maskObj = null;
        GameObject fxObj = null;
        int _moduleId = 0;

        if (_sideType == 0)
        {
            _name = leftName;
            _time = leftActiveTime;
            _icon = leftIcon;
            _moduleId = leftActivityModelId;
            maskObj = leftMask;
            fxObj = leftFx;

        }
        else if (_sideType == 1)
        {
            _name = rightName;
            _time = rightActiveTime;
            _icon = rightIcon;
            _moduleId = rightActivityModelId;
            maskObj = rightMask;
            fxObj = rightFx;
        }

        var _moduleData = DataBaseManager<HKModuleOpenManager, table_model_open>.GetInstance().GetModuleOpenDataByModuleId((HKModuleDefine.moduleType)_moduleId);
        if (_moduleData != null)
        {
            _name.text = _moduleData.model_name_i18n;
        }

        // Set true only when the activity is missing from the table or the net data, or when it
        // reports open. It stays false for the locked and countdown states.
        bool isNotKaiQi_Maxkaiqi = false;
        if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen((HKModuleDefine.moduleType)_moduleId))
        {
            var _activeTableData = DataBaseManager<HKTableActivityDataManager, table_activity>.GetInstance().GetActivityByModelId(_moduleId);
            if (_activeTableData != null)
            {
                var _activeData = HKSingletonMonoBehaviour<HKActivityNetDataManager>.GetInstance().GetDataById(_activeTableData.id);
                if (_activeData != null && !_activeData.IsOpen())
                {
                    // This first text uses GetMinTypeBySecond; the coroutine then rewrites it each
                    // second with GetMinHoursBySecond.
                    string timeterm = CommonTools.GetMinTypeBySecond(_activeData.CountDownTime);
                    _time.text = String.Format("[d53448]{0}[-]", timeterm);
                    if (_sideType == 0)
                    {
                        leftTimeLast = _activeData.CountDownTime;
                        // Stopping by name before starting keeps one countdown per side across
                        // repeated refreshes. StopCoroutine with a string affects only coroutines
                        // started with the same string.
                        StopCoroutine("CalLeftTime");
                        StartCoroutine("CalLeftTime");
                    }
                    else if (_sideType == 1)
                    {
                        rightTimeLast = _activeData.CountDownTime;
                        StopCoroutine("CalRightTime");
                        StartCoroutine("CalRightTime");
                    }
                }
                else
                {
                    isNotKaiQi_Maxkaiqi = true;
                    _time.text = HKI18NDefine.SaijiActivityOpening;
                }
            }
            else
            {
                isNotKaiQi_Maxkaiqi = true;
                _time.text = HKI18NDefine.SaijiActivityOpening;
            }
        }
        else
        {
            _time.text = string.Format(HKI18NDefine.SaijiActivityModuleNotOpen, _moduleData.unlock_level);
        }
        maskObj.SetActive(!isNotKaiQi_Maxkaiqi);
        fxObj.SetActive(isNotKaiQi_Maxkaiqi);
    }

    public override void RefershData()
    {
        base.RefershData();
        stageTime.text = string.Format(HKI18NDefine.SaijiTime, HKSingletonMonoBehaviour<HKSaijiDataManager>.GetInstance().SeasonStageTime);
        StopCoroutine("CalTime");
        StartCoroutine("CalTime");

        var currStage = HKSingletonMonoBehaviour<HKSaijiDataManager>.GetInstance().CurrSeasonData;
        // Stage id 0 falls back to arrangement row 1 for display and also forces a star count of 6
        // below.
        if (HKSingletonMonoBehaviour<HKSaijiDataManager>.GetInstance().CurrStageId == 0)
        {
            currStage = DataBaseManager<HKSeasonArrangementManager, table_season_arrangement>.GetInstance().GetSeasonDataById(1);
        }

        if (currStage != null)
        {
            // The star count is 6 when the stage id is 0 and the stage's sub_stage otherwise, and
            // a sub_stage of 0 gives 0. With six star items and a count of 3, i runs from 6 down
            // to 1: indices 5, 4, 3 and 2 get true, and indices 1 and 0 get false. A count of 0
            // makes every item true.
            int _numStartSubStage = HKSingletonMonoBehaviour<HKSaijiDataManager>.GetInstance().CurrStageId == 0 ? 6 : currStage.sub_stage;
            var _currStarNum = currStage.sub_stage != 0 ? _numStartSubStage : 0;
            for (int i = startList.Count; i > 0; i--)
            {
                if (i >= _currStarNum)
                {
                    startList[i - 1].SetData(true);
                }
                else
                {
                    startList[i - 1].SetData(false);
                }
            }

            HKIconManager.SetImage(stageIcon, HKAtlasDefine.Season_N, currStage.icon, false);

            stageName.text = currStage.stage_name_i18n;

            // The score target comes from the row for CurrStageId + 1, falling back to the current
            // stage when that row does not exist.
            var nextStage = DataBaseManager<HKSeasonArrangementManager, table_season_arrangement>.GetInstance().GetSeasonDataById(HKSingletonMonoBehaviour<HKSaijiDataManager>.GetInstance().CurrStageId + 1);
            if (nextStage == null)
            {
                nextStage = currStage;
            }

            var _score = string.Format("{0}/{1}", HKSingletonMonoBehaviour<HKSaijiDataManager>.GetInstance().CurrStageJifen, nextStage.score);
            // Example: 80 points against 100 shows "80/100", while 120 points shows just "120".
            // Equal values keep the fraction form.
            if (HKSingletonMonoBehaviour<HKSaijiDataManager>.GetInstance().CurrStageJifen > nextStage.score)
            {
                _score = HKSingletonMonoBehaviour<HKSaijiDataManager>.GetInstance().CurrStageJifen.ToString();
            }
            stageScore.text = string.Format(HKI18NDefine.StageJifen, _score);
        }

        // A rank of 0 shows the not-ranked label instead of a number.
        if (HKSingletonMonoBehaviour<HKSaijiDataManager>.GetInstance().MyRankNum == 0)
        {
            NoOnRank.gameObject.SetActive(true);
            rankLabel.gameObject.SetActive(false);
        }
        else
        {
            NoOnRank.gameObject.SetActive(false);
            rankLabel.gameObject.SetActive(true);
            rankLabel.text = string.Format(HKI18NDefine.SaijiRankRewardNum, HKSingletonMonoBehaviour<HKSaijiDataManager>.GetInstance().MyRankNum);
        }

        SetTargetRewardData();
        SetActivityData();
    }

    private void SetTargetRewardData()
    {
        var targetList = DataBaseManager<HKSeasonArrangementManager, table_season_arrangement>.GetInstance().GetTargetSeasonDatas();
        // For an empty list nothing runs, so the grid children keep their earlier state.
        if (targetList.Count > 0)
        {
            // Existing children are reused by index, only the shortfall is cloned from
            // targetItemClone, and each child is renamed to its index.
            var targetGridList = targetGrid.GetChildList();
            for (var i = 0; i < targetList.Count; i++)
            {
                HKUISaijiTargetItem item = null;
                if (i < targetGridList.Count)
                {
                    item = targetGridList[i].GetComponent<HKUISaijiTargetItem>();
                }
                else
                {
                    GameObject itemObj = GameObject.Instantiate(targetItemClone);
                    itemObj.transform.parent = targetGrid.transform;
                    itemObj.transform.localPosition = Vector3.zero;
                    itemObj.transform.localScale = Vector3.one;
                    item = itemObj.GetComponent<HKUISaijiTargetItem>();
                }
                item.gameObject.SetActive(true);
                item.name = i.ToString();
                item.SetData(targetList[i]);
                item.mClick = EventClick_TargetItem;
                targetItemsInList.Add(item);
            }

            // Extra children are hidden, not destroyed, so a later call can reuse them.
            if (targetGridList.Count > targetList.Count)
            {
                for (var i = targetList.Count; i < targetGridList.Count; i++)
                {
                    targetGridList[i].gameObject.SetActive(false);
                }
            }

            // The grid re-lays out on its next update. The scroll bar is reset to the start 0.2
            // seconds later, after that layout has had time to run.
            targetGrid.repositionNow = true;
            vp_Timer.In(0.2f, () =>
            {
                scrollBar.value = 0;
            });
        }
    }

    /// <summary>
    /// Starts from the data manager's LastTime and lowers it by one per 60-second wait. Each value
    /// goes through SetSeasonLastTime, which formats it with GetMinTypeByMinute.
    /// </summary>
    IEnumerator CalTime()
    {
        var _tempNum = HKSingletonMonoBehaviour<HKSaijiDataManager>.GetInstance().LastTime;
        while (_tempNum > 0)
        {
            SetSeasonLastTime(_tempNum);
            _tempNum -= 1;
            yield return new WaitForSeconds(60);
        }
    }

    /// <summary>
    /// This countdown lowers the value before showing it, so a start of 10 first shows 9.
    /// CalRightTime shows first, so it first shows 10.
    /// </summary>
    IEnumerator CalLeftTime()
    {
        var _curStayTime = leftTimeLast;

        while (_curStayTime > 0)
        {
            _curStayTime -= 1;
            leftActiveTime.text = String.Format("[d53448]{0}[-]", CommonTools.GetMinHoursBySecond(_curStayTime));

            yield return new WaitForSeconds(1);
        }
    }

    IEnumerator CalRightTime()
    {
        var _curStayTime = rightTimeLast;
        while (_curStayTime > 0)
        {
            rightActiveTime.text = String.Format("[d53448]{0}[-]", CommonTools.GetMinHoursBySecond(_curStayTime));

            _curStayTime -= 1;
            yield return new WaitForSeconds(1);
        }
    }

    private void SetSeasonLastTime(int _seconds)
    {
        var _lastTime = CommonTools.GetMinTypeByMinute(_seconds);
        SetLastTime(_lastTime);
    }

    private void SetLastTime(string _lastTime)
    {
        // Example: "05:30" becomes "05hr30" before it is inserted into the SaijiLastTime format.
        _lastTime = _lastTime.Replace(":", "hr");
        lastTime.text = string.Format(HKI18NDefine.SaijiLastTime, _lastTime);
    }


    private void EventClick_TargetItem(HKUISaijiTargetItem _item)
    {
        if (null == _item)
        {
            return;
        }
        rewardView.gameObject.SetActive(true);
        rewardView.SetData(_item.Data);
    }

    private void EventClick_ActivityBtn(GameObject _go)
    {
        // A GameObject matching neither button leaves the id at 0, and that id is still passed to
        // the jump call.
        int _modelId = 0;
        if (_go == leftBtn.gameObject)
        {
            _modelId = leftActivityModelId;
        }
        else if (_go == rightBtn.gameObject)
        {
            _modelId = rightActivityModelId;
        }
        HKSingletonMonoBehaviour<HKModulesOpenWindowManager>.GetInstance().JumpToModulesById(_modelId);
    }

    public override void OnClose()
    {
        // Stops all three named countdowns and removes both listeners added in RegisterEvent,
        // matched by this instance and the event id.
        base.OnClose();
        StopCoroutine("CalTime");
        StopCoroutine("CalLeftTime");
        StopCoroutine("CalRightTime");
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().RemoveGlobleEventListener(this, HKDispatcherEventDefine.ActivityNewTips);
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().RemoveGlobleEventListener(this, HKDispatcherEventDefine.SeasonInfoData_Back);
    }
}
