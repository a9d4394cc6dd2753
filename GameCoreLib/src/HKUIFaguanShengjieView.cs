/*
 * Drives a stage panel made of a grid of icons built from the data manager's list, a detail panel
 * for the selected icon, and two buttons that send level or stage requests. RefershData and
 * EventRefershData rebuild the grid. After a short delay the grid scrolls to the highest unlocked
 * stage and selects it. Selecting an icon, by click or by that auto-select, fills the detail
 * panel, the model view and the button layout. RegisterEvent adds a listener that plays level-up
 * effects and a sound, and Dispose removes it, so the two are meant to be called as a pair.
 */
using UnityEngine;
using System.Collections.Generic;
public class HKUIFaguanShengjieView : HKUIFaguanBaseView
{
    public GameObject iconClone;
    public UIGrid iconGrid;
    public UIScrollBar scrollBar;
    public UILabel powerLabel;
    public UILabel needExpLabel;
    public UILabel faguanNameLabel;
    public UILabel faguanStageLabel;
    public UILabel proNames;
    public UILabel currProValue;
    public UILabel nextProValue;
    public UILabel openZhulingLabel;
    public HKUIItem consumeItem;
    public UIButton guanzhuBtn;
    public UIButton guanzhuYijianBtn;
    public UILabel guanzhuTitle;
    //progress
    public UITexture progressSprite;

    public GameCoreLib.HKUINativeComponent modelHolder;
    /// <summary>
    /// Models loaded by SetModel, keyed by stage number; each stage's asset is loaded once and then
    /// reused on later selections.
    /// </summary>
    Dictionary<int, GameObject> crownGoDic = new Dictionary<int, GameObject>();

    public GameObject maxDisappearObj;
    public GameObject maxAppearObj;
    public UILabel maxTips;
    public GameObject consumeGo;

    public GameObject fxGo;
    public GameObject shengjiFxGo;

    /// <summary>
    /// On each detail refresh every dot gets the manager's current level, whichever icon is
    /// selected.
    /// </summary>
    public List<HKUIFaguanLevelDotItem> levelDotsList = new List<HKUIFaguanLevelDotItem>();

    void Start()
    {
        // Button handlers are wired once here rather than in RegisterEvent, so Dispose does not
        // remove them.
        EventDelegate.Add(guanzhuBtn.onClick, EventClick_GuanzhuBtn);
        EventDelegate.Add(guanzhuYijianBtn.onClick,EventClick_GuanzhuYijianBtn);
    }
    public override void RefershData()
    {
        base.RefershData();
       
        SetFaguanListData();
    }

    public override void RegisterEvent()
    {
        base.RegisterEvent();
        // The listener is keyed on this view; Dispose removes it by the same key and event.
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener<int>(this, HKDispatcherEventDefine.FaguanPlayLevelUpFx, (int fxType) => {
            SetShowFx(fxType, true);
            HKAudio.Play("王权之冠_炼化", 1f);
        });
    }

    public override void EventRefershData()
    {
        base.EventRefershData();
        SetFaguanListData();
    }

    /// <summary>
    /// Picks the unlocked icon with the highest step. The strict comparison keeps the first of
    /// equal steps, and a step of 0 or less is never picked. With no match, nothing is scrolled or
    /// selected.
    /// </summary>
    private void SelectMaxStageIcon()
    {
      
        List<Transform>_children= iconGrid.GetChildList();
        if (_children.Count > 0)
        {
            int _maxStage = 0;
            HKUIFaguanIconItem _targetItem = null;
            for (int i = 0; i < _children.Count;i++)
            {
                // Assumes every listed child has an icon component with Data set.
                HKUIFaguanIconItem _item = _children[i].GetComponent<HKUIFaguanIconItem>();
                if(true == _item.Data.IsUnLock && _maxStage< _item.Data.step)
                {
                    _maxStage = _item.Data.step;
                    _targetItem = _item;
                }
            }
            if (null != _targetItem)
            {
                HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().GotoScrollIViewtemPosition(_targetItem.gameObject);
                EventClick_FaguanIcon(_targetItem);
            }
        }
    }

    /// <summary>
    /// _type:1 升阶  2：升级
    /// </summary>
    public void SetShowFx(int _type, bool _isShow)
    {
        // Hiding before showing re-enables an effect that is already on, so it restarts. The timer
        // hides it again after 5 seconds even when _isShow is false. Any type other than 1 or 2
        // does nothing.
        if (_type == 2)
        {
            fxGo.gameObject.SetActive(false);
            fxGo.gameObject.SetActive(_isShow);
            vp_Timer.In(5f, () => {
                fxGo.gameObject.SetActive(false);
            });
        }
        else if (_type == 1)
        {
            shengjiFxGo.gameObject.SetActive(false);
            shengjiFxGo.gameObject.SetActive(_isShow);
            vp_Timer.In(5f, () => {
                shengjiFxGo.gameObject.SetActive(false);
            });
        }
    }


    /// <summary>
    /// Reuses grid children by index and clones iconClone only for entries past the existing count,
    /// so the grid grows but never shrinks; surplus children are hidden instead. For example, with
    /// 5 children and 3 entries, children 0 to 2 get data and children 3 and 4 are hidden.
    /// </summary>
    private void SetFaguanListData()
    {
        List<table_beretta_model> _modelLst = HKSingletonMonoBehaviour<HKFaguanDataManager>.GetInstance().GetFaguanDataList();
        // This list is taken before any clone is added, so the hiding loop below counts only the
        // children that already existed.
        List<Transform> _childrenList = iconGrid.GetChildList();
        for (int i = 0; i < _modelLst.Count;i++)
        {
            HKUIFaguanIconItem _iconItme=null;
            if (i < _childrenList.Count)
            {
                _iconItme = _childrenList[i].gameObject.GetComponent<HKUIFaguanIconItem>();
            }
            else
            {
                GameObject _clone = GameObject.Instantiate(iconClone);
                _clone.transform.localPosition = Vector3.zero;
                _clone.transform.parent = iconGrid.transform;
                _clone.transform.localScale = Vector3.one;
                _iconItme = _clone.GetComponent<HKUIFaguanIconItem>();
            }
            _iconItme.gameObject.SetActive(true);

            table_beretta_model _model = _modelLst[i];
            if (null != _model && null != _iconItme)
            {
                _iconItme.SetData(_model);
                // The callback is assigned rather than added, so a reused child does not collect
                // duplicate handlers across rebuilds.
                _iconItme.mClick = EventClick_FaguanIcon;
            }
        }
        if (_childrenList.Count > _modelLst.Count)
        {
            for (int j = _modelLst.Count; j < _childrenList.Count; j++)
            {
                _childrenList[j].gameObject.SetActive(false);
            }
        }
        // After 0.2 seconds this resets the scroll bar, asks the grid to reposition, and then
        // auto-selects through SelectMaxStageIcon, which fills the detail panel.
        vp_Timer.In(0.2f, () => {
            scrollBar.value = 0f;
            iconGrid.repositionNow=true;
            if (iconGrid.GetChildList().Count>0)
            {
                SelectMaxStageIcon();
            }
        });
    }

    /// <summary>
    /// Fills the detail panel for one stage entry; current exp and level come from the manager,
    /// while the required exp, step and lock state come from _data.
    /// </summary>
    private void SetRightPanelData(table_beretta_model _data)
    {
        string _colorStr = "[d53448]";
        // The current exp gets one color tag while it is below _data.exp and another once it meets
        // or passes it.
        if(_data.exp<= HKSingletonMonoBehaviour<HKFaguanDataManager>.GetInstance().CurrLastExp)
        {
            _colorStr = "[1ecd9b]";
        }
        needExpLabel.text = string.Format("[99ade5]Required EXP[-] {0}{1}/{2}[-]", _colorStr, HKSingletonMonoBehaviour<HKFaguanDataManager>.GetInstance().CurrLastExp, _data.exp);
        powerLabel.text=HKSingletonMonoBehaviour<HKFaguanDataManager>.GetInstance().GetPowerValue(_data.step).ToString();
        // The progress ring starts at a base of half the 84-degree gap (84*0.5/360 ≈ 0.1167) and
        // adds nine equal steps that share the rest ((360-84)/360/9 ≈ 0.0852 each). Level 3 with
        // 50 of 100 exp gives 0.1167 + 0.0852 * (2 + 0.5) ≈ 0.330. Level 1 with no exp gives just
        // the base, 0.1167.
        float _emptyStartAngle = 84f;
        float _otherTasksStepDeltaAngle = (360f - _emptyStartAngle) / 360f / 9f;
        double amount = 0;
        // An exp of zero fills the ring fully; a locked entry empties it on the next step
        // regardless.
        if(_data.exp==0)
        {
            amount = 1;
        }
        else
        {
            amount = _emptyStartAngle * 0.5 / 360f + _otherTasksStepDeltaAngle * (HKSingletonMonoBehaviour<HKFaguanDataManager>.GetInstance().CurrFaguanLevel - 1 + HKSingletonMonoBehaviour<HKFaguanDataManager>.GetInstance().CurrLastExp * 1f / _data.exp);
        }
        amount = (_data.IsUnLock == true) ? amount : 0;
        progressSprite.fillAmount = (float)amount;
        faguanNameLabel.text = _data.name_i18n;
        faguanStageLabel.text = string.Format("({0}{1})", _data.step,"Grade");
        consumeItem.SetData(_data.item_id,CommonTools.HKUIItemType.ShowItemFrom,HKUIDefine.WindowType.FaguanWindow);
        consumeItem.SetLabelContrastNeedNum(1);

        int _openNextZhulingLv =HKSingletonMonoBehaviour<HKZhulingDataManager>.GetInstance().GetNextCanunlcokStage();
        if (_openNextZhulingLv == -1)
        {
            openZhulingLabel.text = "All infusion pages activated";
        }
        else
        {
            openZhulingLabel.text = string.Format("Reach Grade {0} to activate next infusion page", HKSingletonMonoBehaviour<HKZhulingDataManager>.GetInstance().GetNextCanunlcokStage());
        }
        string _proName=HKSingletonMonoBehaviour<HKFaguanDataManager>.GetInstance().GetProValuesStr(_data);
        // The property string must split on '_' into name, current value and next value; any other
        // count only logs and leaves all three labels unchanged.
        if (!string.IsNullOrEmpty(_proName))
        {
            string[] _params = _proName.Split('_');
            if (_params.Length == 3)
            {
                proNames.text = _params[0];
                currProValue.text = _params[1];
                nextProValue.text = _params[2];
                // When the next value is only an empty color tag at the top level, the next
                // stage's first-level data is shown in its place.
                if (_params[2].Equals("[99ade5][-]") && _data.level == HKSingletonMonoBehaviour<HKFaguanDataManager>.GetInstance().MaxLevelStatic)
                {
                    nextProValue.text = HKSingletonMonoBehaviour<HKFaguanDataManager>.GetInstance().GetNextStageFirstLevelData(_data.step);
                }
            }
            else
            {
                HKDebug.Log("获取属性字符串出错了", "g", "HKDEBUG");
            }
        }

        for (int i = 0; i < levelDotsList.Count; i++)
        {
            levelDotsList[i].SetData(HKSingletonMonoBehaviour<HKFaguanDataManager>.GetInstance().CurrFaguanLevel);
        }
        // The max view shows when the entry is locked, when it is unlocked at the top level and
        // the next stage is already unlocked, or when the manager reports it full.
        bool _isShowMax = (_data.IsUnLock == false) || (_data.IsUnLock == true && _data.level == HKSingletonMonoBehaviour<HKFaguanDataManager>.GetInstance().MaxLevelStatic&&DealNextStageHaveLock(_data.step))||HKSingletonMonoBehaviour<HKFaguanDataManager>.GetInstance().IsFull(_data);
        if (_isShowMax)
        {
            maxDisappearObj.SetActive(false);
            maxAppearObj.SetActive(true);
            if (_data.IsUnLock == false)
            {
                maxTips.text = string.Format("Reach Grade {0} to unlock, current: Grade {1}", _data.step, HKSingletonMonoBehaviour<HKFaguanDataManager>.GetInstance().CurrFaguanStage);
            }
            else
            {
                maxTips.text = "Max level";
            }
            currProValue.transform.localPosition = new Vector3(39,39.9f,0);
        }
        else
        {
            maxDisappearObj.SetActive(true);
            maxAppearObj.SetActive(false);
            // Here the entry is unlocked and not full. At the top level, with the next stage not
            // yet unlocked, the consume item is hidden.
            if (_data.level==HKSingletonMonoBehaviour<HKFaguanDataManager>.GetInstance().MaxLevelStatic&& DealNextStageHaveLock(_data.step)==false)
            {
                consumeGo.gameObject.SetActive(false);
            }
            else
            {
                consumeGo.gameObject.SetActive(true);
            }
            currProValue.transform.localPosition = new Vector3(-34, 39.9f, 0);
        }
        SetModel(_data);
        SetBtnsState();
    }


    /// <summary>
    /// True only when the next stage (_stage + 1) is in CurrLevelPreStageDic and marked unlocked; a
    /// missing key gives false. For example, stage 4 checks key 5.
    /// </summary>
    bool DealNextStageHaveLock(int _stage)
    {
        int _targetStage = _stage + 1;
        return HKSingletonMonoBehaviour<HKFaguanDataManager>.GetInstance().CurrLevelPreStageDic.ContainsKey(_targetStage)&& HKSingletonMonoBehaviour<HKFaguanDataManager>.GetInstance().CurrLevelPreStageDic[_targetStage].IsUnLock;
    }
    /// <summary>
    /// 设置进阶升级按钮的显示
    /// </summary>
    private void SetBtnsState()
    {
        // The layout follows the manager's current level, not the selected entry. Below the top
        // level the main button infuses and the one-click button shows; at the top level the main
        // button upgrades alone and moves over.
        if (HKSingletonMonoBehaviour<HKFaguanDataManager>.GetInstance().CurrFaguanLevel < HKSingletonMonoBehaviour<HKFaguanDataManager>.GetInstance().MaxLevelStatic)
        {
            guanzhuTitle.text = "Infuse";
            guanzhuYijianBtn.gameObject.SetActive(true);
            guanzhuBtn.transform.localPosition = new Vector3(-67.2f, -289.1f, 0);
        }
        else
        {
            guanzhuTitle.text = "Upgrade";
            guanzhuYijianBtn.gameObject.SetActive(false);
            guanzhuBtn.transform.localPosition = new Vector3(33.71f, -289.1f, 0);
        }
    }


    /// <summary>
    /// Loads the stage's avatar prefab on first use and caches it by step. The holder then shows it
    /// at local z 2000 with zero rotation, unit scale and dragging off.
    /// </summary>
    private void SetModel(table_beretta_model _data)
    {
        GameObject _nativeModel = null;
        if (crownGoDic.ContainsKey(_data.step))
        {
            _nativeModel = crownGoDic[_data.step];
        }
        else
        {
            _nativeModel=HKResLoad.GetInstance().Load(_data.avatar,true, AssetBundleType.Prefab, "FX/UI/") as GameObject;
            crownGoDic.Add(_data.step, _nativeModel);
        }
        float _opX = 0 , _opY = 0, _roatX = 0 , _roatY = 0  , _roatZ = 0 , _opScale = 1;
        modelHolder.SetNativeModel(_nativeModel, GameCoreLib.NativeModelType.EffectModel, (GameObject _O) =>
        {
        }).SetLocalPos(_opX, _opY, 2000f).SetLocalScale(_opScale).SetLocalEulerAngles(_roatX, _roatY, _roatZ)
        .SetDrag(false);
        _nativeModel.SetActive(true);
    }

    /// <summary>
    /// Tracks the highlighted icon so that only one stays selected.
    /// </summary>
    private HKUIFaguanIconItem LastClickItem;
    /// <summary>
    /// icon点击
    /// </summary>
    private void EventClick_FaguanIcon(HKUIFaguanIconItem _item)
    {
        // A null item or null data is ignored, leaving the previous selection and panel as they
        // were.
        if (null == _item || _item.Data==null)
        {
            return;
        }
        if (LastClickItem != null)
        {
            LastClickItem.SetSelected(false);
        }
        LastClickItem = _item;
        _item.SetSelected(true);

        SetRightPanelData(_item.Data);
    }

    private void EventClick_GuanzhuBtn()
    {
        // Below the top level, a level request needs at least one consume item, otherwise the item
        // source tip opens. At the top level, a stage request is sent with no item check.
        if (HKSingletonMonoBehaviour<HKFaguanDataManager>.GetInstance().CurrFaguanLevel < HKSingletonMonoBehaviour<HKFaguanDataManager>.GetInstance().MaxLevelStatic)
        {
            if (CommonTools.GetHaveNum(HKSingletonMonoBehaviour<HKFaguanDataManager>.GetInstance().ComsumeId) <= 0)
            {
                CommonTools.ShowItemFromTip(HKSingletonMonoBehaviour<HKFaguanDataManager>.GetInstance().ComsumeId, 1);
            }
            else
            {
                // Passes 0 where the one-click handler passes 1.
                HKRequestManager.getInstance().FaguanRequestUpLevel(0);
            }
        }
        else
        {
            HKRequestManager.getInstance().FaguanRequestUpStage();
        }
    }

    /// <summary>
    /// Uses the same item check as the main button but no level check; SetBtnsState hides this
    /// button at the top level.
    /// </summary>
    private void EventClick_GuanzhuYijianBtn()
    {
        if (CommonTools.GetHaveNum(HKSingletonMonoBehaviour<HKFaguanDataManager>.GetInstance().ComsumeId) <= 0)
        {
            CommonTools.ShowItemFromTip(HKSingletonMonoBehaviour<HKFaguanDataManager>.GetInstance().ComsumeId, 1);
        }
        else
        {
            HKRequestManager.getInstance().FaguanRequestUpLevel(1);
        }
    }
    public override void Dispose()
    {
        base.Dispose();
        // Removes the listener added in RegisterEvent; the button handlers from Start stay wired.
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().RemoveGlobleEventListener(this, HKDispatcherEventDefine.FaguanPlayLevelUpFx);

    }





}
