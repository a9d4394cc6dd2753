/*
 * Modal window showing equipment set progress for one grade step of the hero's occupation.
 * SetData(int) maps a step to a set row and hands it to SetData(table_equip_suit). That overload
 * gathers the step's tier rows, marks which tiers are reached, merges their properties, drives the
 * position progress and progress bar, and picks the activate or get button. The activation and
 * item-merge events rerun SetData with curr_suit, so curr_suit must be set before either event
 * arrives. The activate button sends an activation request. The get button opens the make-suit
 * window for the first slot that is empty or below the step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameCoreLib;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.EquipSuitExtWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKEquipSuitExtWindow : HKUIWindowBase, HKGuideCommpant
{
    public UIButton activateBtn;

    public UIButton getBtn;

    public HKForgeExtBaseUI extUI;

    public HKUIParticleComponent jihuoPar;

    private HKUIAvatarComponent avatarComp;

    public UISprite activate_btn_sp;

    public HKUINativeComponent parComp;

    public ParticleSystem succeedPar;

    public UILabel succeedLabel;

    public List<UISprite> dots;

    public UIProgressBar progressBar;

    public List<UILabel> numLabels;

    private GameObject jihuoGo;

    /// <summary>
    /// True only while SetData runs from the activation event, so SetEquipSuitProgress plays its
    /// property effect there and not on a merge refresh.
    /// </summary>
    private bool showPropertyEffect;

    /// <summary>
    /// Reset to zero in SetData and counted up inside the SetPosProgress callback.
    /// </summary>
    private  int equip_num;

    public table_equip_suit curr_suit;

    void Awake()
    {
        succeedLabel.gameObject.SetActive(false);
        succeedPar.gameObject.SetActive(false);

        // Both buttons share one handler, and OnBtnClick tells them apart through
        // UIButton.current.
        EventDelegate.Add(activateBtn.onClick, OnBtnClick);
        EventDelegate.Add(getBtn.onClick, OnBtnClick);
        activate_btn_sp = activateBtn.GetComponent<UISprite>();

        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, gameObject, this.GetType().FullName);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        showPropertyEffect = false;
        ShowAvatar();
    }

    protected override void RegisterEvent()
    {
        base.RegisterEvent();

        OnEvent(HKDispatcherEventDefine.Global_Suit_Ext_Activite_Event, (obj) =>
        {
            // The flag is raised only around this SetData call and is lowered before the success
            // text is shown.
            showPropertyEffect = true;
            SetData(curr_suit);
            showPropertyEffect = false;
            ShowSucceedEffect("Activated");
        });

        OnEvent(HKDispatcherEventDefine.Global_Item_Merge_Back_Event, (obj) =>
        {
     
            SetData(curr_suit);
        });
    }

    void OnBtnClick()
    {
        UIButton _sender = UIButton.current;
        if (_sender == activateBtn)
        {
            HKRequestManager.getInstance().reqEquipSuitActivite();
        }else if(_sender==getBtn)
        {
            // Equipment the hero's occupation needs for curr_suit's step.
            List<table_item_model> needEquip = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetSuitEquipByStep(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation, curr_suit.equip_step);
            List<table_item_model> canOpenList = new List<table_item_model>();
            for (int i = 0; i < needEquip.Count; i++)
            {

                HKItemDataL itemData = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetBodyItemByPosition(needEquip[i].e_pos);
                // The break means only the first empty or under-step slot opens MakeSuitWindow,
                // with that item preselected.
                if (itemData == null || itemData.itemModel.step < curr_suit.equip_step)
                {
                    HKMakeSuitWindow equipSuit = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKMakeSuitWindow>(HKUIDefine.WindowType.MakeSuitWindow, false);
                    equipSuit.SelectEquip(needEquip[i]);
                    break;
                }
            }
        }
    }

    public void SetData(int step)
    {
        // A step of 0 is treated as step 1.
        if (step == 0)
        {
            step = 1;
        }
        // Uses the row with third key 10, the highest of the keys 1 to 10 that the other SetData
        // scans.
        table_equip_suit model = DataBaseManager<HKEquipSuitManager, table_equip_suit>.GetInstance().GetDataByStep(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation, step, 10);
        SetData(model);
    }

    public void SetData(table_equip_suit _suit)
    {
        curr_suit = _suit;
        table_equip_suit nextModel = DataBaseManager<HKEquipSuitManager, table_equip_suit>.GetInstance().GetDataByStep(curr_suit.occ_id, curr_suit.equip_step + 1, 10);
        // Shown in the caption as hasNum out of 10.
        int hasNum = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountBySuitStep(curr_suit.equip_step);
        List<table_equip_suit> allSteps = new List<table_equip_suit>();
        List<HKProperty> allPropertys = new List<HKProperty>();
        List<int> t = new List<int>();
        //上下衣以及两侧的手，称为部位
        for (int i = 1; i <= 10; i++)
        {
            table_equip_suit model = DataBaseManager<HKEquipSuitManager, table_equip_suit>.GetInstance().GetDataByStep(curr_suit.occ_id, curr_suit.equip_step, i);
            if (model != null)
            {
                allSteps.Add(model);
                for (int j = 0; j < model.baseProperty.Count; j++)
                {
                    if (!t.Contains(model.baseProperty[j].propertyKey))
                    {
                        t.Add(model.baseProperty[j].propertyKey);
                        allPropertys.Add(model.baseProperty[j]);
                    }
                }
            }
        }
        extUI.gameObject.SetActive(true);

        int posNum = 0;
        for (int i = 0; i < dots.Count; i++)
        {
            if (i < allSteps.Count)
            {
               
                // A tier counts as reached when its id is at most the data manager's suitId; only
                // reached tiers show a dot and raise posNum.
                if (allSteps[i].id > HKSingletonMonoBehaviour<HKEquipSuitDataManager>.GetInstance().suitId)
                {
                    dots[i].alpha = 0;
                    numLabels[i].text = string.Format("{0} pcs", allSteps[i].equip_num);
                }
                else
                {
                    dots[i].alpha = 1;
                    numLabels[i].text = string.Format("{0} pcs", allSteps[i].equip_num);
                    posNum++;
                }
            }
            else
            {
                // Dots past the found rows are hidden, and their labels keep their old text.
                dots[i].alpha = 0;
            }
        }
        equip_num = 0;
        // The callback returns the equipped item's step for a position, or 0 for an empty slot,
        // and counts items at or above the set's step.
        extUI.SetPosProgress(curr_suit.equip_step, (_ep) =>
        {
            HKItemDataL equip = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetBodyItemByPosition(_ep.equip_position);
            if (equip == null || equip.itemModel == null)
            {
                return 0;
            }
            else
            {
                if (equip.itemModel.step >= curr_suit.equip_step)
                {
                    equip_num++;
                }
                return equip.itemModel.step;
            }
        }, () =>
        {
            // {4} and {2} are colour tags around the step {3} and the count {0} out of {1}, which
            // is always 10.
            return string.Format("[{4}]Grade {3} Set has been activated[{2}]{0}/{1}[-][-]", hasNum, 10, HKFontColorDefine.H_1ECD9B, curr_suit.equip_step, HKFontColorDefine.H_C7E9EF);
        });
        
        extUI.SetProperty(() =>
        {
            return allPropertys;
        });

        extUI.SetEquipSuitProgress(allSteps, posNum, showPropertyEffect);

        // For example, 3 reached tiers out of 5 rows gives 0.6. With no rows, 0f/0f yields NaN.
        progressBar.value = (float)posNum / (float)allSteps.Count;

        //激活状态
        Color color = Color.white;
        // When activation is available, the activate button is shown and white is forced into
        // every button state so it does not tint.
        if (HKSingletonMonoBehaviour<HKEquipSuitDataManager>.GetInstance().CheckActivate(curr_suit.equip_step))
        {
            parComp.gameObject.SetActive(true);
            color = Color.white;
            activateBtn.gameObject.SetActive(true);
            getBtn.gameObject.SetActive(false);
            activate_btn_sp.color = color;
            //还需要改变按钮状态颜色
            activateBtn.defaultColor = color;
            activateBtn.pressed = color;
            activateBtn.hover = color;
            activateBtn.disabledColor = color;
        }
        else
        {
            parComp.gameObject.SetActive(false);
            color = Color.black;
            activateBtn.gameObject.SetActive(false);
            // The bar equals exactly 1 only when posNum equals the row count. The get button is
            // also hidden for steps below suitStep.
            if (progressBar.value == 1 || curr_suit.equip_step < HKSingletonMonoBehaviour<HKEquipSuitDataManager>.GetInstance().suitStep)
            {
                getBtn.gameObject.SetActive(false);
            }
            else
            {
                getBtn.gameObject.SetActive(true);
            }

        }

    }

    public void CloseWindow()
    {
        // WindowType comes from the base window class.
        HKSingletonMonoBehaviour <HKUIManager>.GetInstance().CloseWindow(WindowType);
    }

    public void ShowAvatar()
    {
       
    }

    public void ShowSucceedEffect(string _txt)
    {
        // The label is shown at full alpha. The tween waits 0.3s, fades the label to 0 over 0.2s,
        // and then a one-shot onFinished hides both the label and the particles.
        succeedLabel.gameObject.SetActive(true);
        succeedLabel.alpha = 1;
        succeedPar.gameObject.SetActive(false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(succeedPar, true);
        succeedLabel.text = _txt;
        TweenAlpha ta = TweenAlpha.Begin(succeedLabel.gameObject, 0.2f, 0);
        ta.delay = 0.3f;
        ta.from = 1;
        EventDelegate.Add(ta.onFinished, delegate ()
        {
            succeedPar.gameObject.SetActive(false);
            succeedLabel.gameObject.SetActive(false);
        }, true);
    }

    public override void OnClose()
    {
        base.OnClose();
    }

    void HKGuideCommpant.GuideProgress(HKGuideBaseData _baseData)
    {
    }

    void HKGuideCommpant.GuideClear()
    {
    }
}
