/*
 * Modal window for the stage screen of one 数值成长系统 type. It shows the current stage through
 * HKSZCZ_StepInfoUI, the zhuling and zhuhun progress bars and the active and passive skill slots,
 * and it lets the player browse stage previews and open sub-windows. SetModule(type) reads the
 * type's SZCZ_Vo for the current step, and SetData(step) loads that table_soul_weapon row into
 * currModel and refreshes every section. The event handlers read currModel and voData, so they
 * need SetModule to have run first. previewModel moves with the pre and next buttons while
 * currModel stays on the owned stage.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using GameCoreLib;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.SZCZ_StepMainWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKSZCZ_StepMainWindow : HKUIWindowBase
{

    public HKSZCZ_StepInfoUI stepInfo;

    public UILabel gsLabel;

    public UILabel zhulingProgressLabel;
    public UISlider zhulingProgressBar;
    public UIButton zhulingBtn;

    public UILabel zhuhunProgressLabel;
    public UISlider zhuhunProgressBar;
    public UIButton zhuhunBtn;

    public HKSZCZ_StepAttrUI stepAttrUI;
    public UILabel stepTitleLabel;
    public UIButton stepUpgradeBtn;

    public GameObject parGo;

    public UIButton preBtn;
    public UIButton nextBtn;

    public UIGrid skillGrid;
    /// <summary>
    /// skillItemList holds table_soul_skill rows and skillItemList2 holds passive rows. Both send
    /// clicks to OnSkillItemClick.
    /// </summary>
    public List<HKSZCZ_SkillItem> skillItemList;
    public List<HKSZCZ_SkillItem> skillItemList2;

    #region 属性
    private HKCustomDefine.数值成长系统 SZCZ_Type;
    private table_soul_weapon currModel;
    /// <summary>
    /// The stage shown in the avatar area. Browsing changes it without changing currModel.
    /// </summary>
    private table_soul_weapon previewModel;//预览模型
    private HKModuleDefine.moduleType moduleType;
    /// <summary>
    /// Upper bound that decides whether the next button is shown.
    /// </summary>
    private int max_step;
    private SZCZ_Vo voData;
    #endregion

    /// <summary>
    /// All five buttons share OnBtnClick, which tells them apart through UIButton.current.
    /// </summary>
    void Awake()
    {
        EventDelegate.Add(zhulingBtn.onClick, OnBtnClick);
        EventDelegate.Add(zhuhunBtn.onClick, OnBtnClick);
        EventDelegate.Add(stepUpgradeBtn.onClick, OnBtnClick);
        EventDelegate.Add(preBtn.onClick, OnBtnClick);
        EventDelegate.Add(nextBtn.onClick, OnBtnClick);

        for (int i = 0; i < skillItemList.Count; i++)
        {
            skillItemList[i].onItemClick = OnSkillItemClick;
        }
        for (int i = 0; i < skillItemList2.Count; i++)
        {
            skillItemList2[i].onItemClick = OnSkillItemClick;
        }
    }

    /// <summary>
    /// The zhuling and zhuhun reply events refresh their bar and rebuild stepInfo for the current
    /// stage. Goods changes and skill upgrade replies refresh only the skill slots.
    /// </summary>
    protected override void RegisterEvent()
    {
        base.RegisterEvent();
        OnEvent(HKDispatcherEventDefine.Global_SZCZ_ZhuLing_Back_Event, (o) =>
        {
            SetZhuLingProgress();
            stepInfo.SetData(SZCZ_Type, currModel.stage);
        });
        OnEvent(HKDispatcherEventDefine.Global_SZCZ_ZhuHun_Back_Event, (o) =>
        {
            SetZhuHunProgress();
            stepInfo.SetData(SZCZ_Type, currModel.stage);
        });
        OnEvent(HKDispatcherEventDefine.Global_Goods_Change_Event, (o) =>
        {
            SetSkillInfo();

        });
        OnEvent(HKDispatcherEventDefine.Global_SZCZ_Skill_Upgrade_Back_Event, (o) =>
        {
            SetSkillInfo();
        });
    }

    public override void OnOpen()
    {
        base.OnOpen();
    }

    /// <summary>
    /// Does nothing when the type has no SZCZ_Vo. Otherwise it stores voData, which SetData and the
    /// progress methods read later, and continues with the vo's current step.
    /// </summary>
    public void SetModule(HKCustomDefine.数值成长系统 _module)
    {
        voData = HKSingletonMonoBehaviour<HKSZCZDataManager>.GetInstance().GetDataByType(_module);
        if (voData == null) return;
        SetModule(_module, voData.step);
    }

    /// <summary>
    /// max_step is read before SetData because SetAvatarInfo uses it for the next button.
    /// </summary>
    private void SetModule(HKCustomDefine.数值成长系统 _module, int _step)
    {
        this.SZCZ_Type = _module;
        this.max_step = DataBaseManager<HKSoulWeaponManager, table_soul_weapon>.GetInstance().GetMaxStep(SZCZ_Type);
        SetData(_step);
    }

    /// <summary>
    /// A missing row stops here. Otherwise the preview resets to the current stage, then skills,
    /// progress and the title refresh, and parGo follows voData.Check_Jie().
    /// </summary>
    public void SetData(int _step)
    {
        currModel = DataBaseManager<HKSoulWeaponManager, table_soul_weapon>.GetInstance().GetData(SZCZ_Type, _step);
        if (currModel == null) return;
        stepInfo.SetData(SZCZ_Type, currModel.stage);
        SetAvatarInfo(currModel.stage);
        SetSkillInfo();
        SetAttrInfo();
        stepTitleLabel.text = string.Format("Advance {0}", HKI18NDefine.GetSZCZ_Name(this.SZCZ_Type));

        parGo.gameObject.SetActive(voData.Check_Jie());
    }

    /// <summary>
    /// With max_step 10, stage 1 shows only the next button and stage 10 shows only the pre button.
    /// If no row exists for the step, previewModel keeps its last value and is shown again.
    /// stepInfo.SetAvatar also switches the grade and name labels to the previewed stage.
    /// </summary>
    private void SetAvatarInfo(int _step)
    {
        preBtn.gameObject.SetActive(_step > 1);
        nextBtn.gameObject.SetActive(_step < max_step);

        table_soul_weapon data = DataBaseManager<HKSoulWeaponManager, table_soul_weapon>.GetInstance().GetData(SZCZ_Type, _step);
        if (data != null)
        {
            this.previewModel = data;
        }
        stepInfo.SetAvatar(this.previewModel);
    }

    /// <summary>
    /// Slots are filled in list order, and slots beyond the list are hidden. skillGrid is told to
    /// reposition after the first list changes which slots are active.
    /// </summary>
    private void SetSkillInfo()
    {
        List<table_soul_skill> skillList = DataBaseManager<HKSoulSkillManager, table_soul_skill>.GetInstance().GetDataBySoulType(SZCZ_Type);
        for (int i = 0; i < skillItemList.Count; i++)
        {
            if (i < skillList.Count)
            {
                skillItemList[i].gameObject.SetActive(true);
                skillItemList[i].SetData(skillList[i]);
            }
            else
            {
                skillItemList[i].gameObject.SetActive(false);
            }
        }
        skillGrid.repositionNow = true;
        List<table_soul_skill_passive> skillList2 = DataBaseManager<HKSoulSkillPassiveManager, table_soul_skill_passive>.GetInstance().GetDataBySoulType(SZCZ_Type);
        for (int i = 0; i < skillItemList2.Count; i++)
        {
            if (i < skillList2.Count)
            {
                skillItemList2[i].gameObject.SetActive(true);
                skillItemList2[i].SetData(skillList2[i]);
            }
            else
            {
                skillItemList2[i].gameObject.SetActive(false);
            }
        }
    }

    private void SetAttrInfo()
    {
        SetZhuLingProgress();
        SetZhuHunProgress();
    }

    /// <summary>
    /// Count over the current row's cap, so 45 of 90 shows "45/90" and a bar of 0.5. The float cast
    /// keeps the division from truncating to 0.
    /// </summary>
    private void SetZhuLingProgress()
    {
        zhulingProgressLabel.text = string.Format("Infusion EXP: {0}/{1}", this.voData.zhuling_count, currModel.soul_ling_count);
        zhulingProgressBar.value = (float)this.voData.zhuling_count / currModel.soul_ling_count;
    }

    private void SetZhuHunProgress()
    {
        zhuhunProgressLabel.text = string.Format("Infusion EXP: {0}/{1}", this.voData.zhuhun_count, currModel.soul_hun_count);
        zhuhunProgressBar.value = (float)this.voData.zhuhun_count / currModel.soul_hun_count;
    }

    /// <summary>
    /// The upgrade button also hides stepInfo. Pre and next step from previewModel.stage, not
    /// currModel, so browsing moves one stage at a time from whatever is previewed.
    /// </summary>
    private void OnBtnClick()
    {
        var currBtn = UIButton.current;
        if (currBtn == zhulingBtn)
        {
            HKSZCZ_ZhuLingWindow _window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKSZCZ_ZhuLingWindow>(HKUIDefine.WindowType.SZCZ_ZhuLingWindow, false);
            _window.SetModule(SZCZ_Type);
        }
        else if(currBtn == zhuhunBtn)
        {
            HKSZCZ_ZhuHunWindow _window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKSZCZ_ZhuHunWindow>(HKUIDefine.WindowType.SZCZ_ZhuHunWindow, false);
            _window.SetModule(SZCZ_Type);
        }
        else if(currBtn == stepUpgradeBtn)
        {
            HKSZCZ_StepUpgradeWindow _window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKSZCZ_StepUpgradeWindow>(HKUIDefine.WindowType.SZCZ_StepUpgradeWindow, false);
            _window.SetModule(SZCZ_Type);
            stepInfo.gameObject.SetActive(false);
        }
        else if(currBtn == preBtn)
        {
            SetAvatarInfo(previewModel.stage - 1);
        }
        else if (currBtn == nextBtn)
        {
            SetAvatarInfo(previewModel.stage + 1);
        }
    }

    /// <summary>
    /// Uses the active skill row when the item has one and the passive row otherwise. Nothing is
    /// set if the window fails to open.
    /// </summary>
    private void OnSkillItemClick(HKSZCZ_SkillItem _item)
    {
        HKSZCZ_SkillUpgradeWindow _window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKSZCZ_SkillUpgradeWindow>(HKUIDefine.WindowType.SZCZ_SkillUpgradeWindow, false);
        if (_window != null)
        {
            if (_item.skill_model != null)
            {
                _window.SetData(_item.skill_model);
            }
            else if(_item.skill_passive_model != null)
            {
                _window.SetData(_item.skill_passive_model);
            }  
        }
    }
    
}
