/*
 * Modal window previewing the hero's avatar with the halo effect for a chosen total gem level.
 * ShowGemEffectUI builds one menu button for each row of the equip-position light table and hides
 * the spare buttons. It selects the first button and renders the avatar through DelayUpdateCloth
 * with that level. Each button click moves the selection and re-renders the avatar. Closing the
 * window calls RefershEquipmentFX with nulls on the hero.
 */
using CatLib;
using GameCoreLib;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.HumanAvatarPreviewWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKHumanAvatarPreviewWindow : HKUIWindowBase, HKGuideCommpant
{
    public UIButton backBtn;

    public UILabel titleNameLabel;

    public UILabel gemLvLabel;

    public List<HKUIMenuItem> gemLvBtnList;

    #region NativeComponent
    public HKUINativeComponent avatar;
    private GameObject EquipGameObject;

    private HKUIAvatarComponent avatarComp;
    #endregion

    public Action OnCloseCallBack;

    bool autoClose = false;

    void Awake()
    {
        EventDelegate.Add(backBtn.onClick, delegate ()
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.HumanAvatarPreviewWindow);
        });

        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, gameObject, this.GetType().FullName);
    }

    void HKGuideCommpant.GuideProgress(HKGuideBaseData _baseData)
    {
    }

    void HKGuideCommpant.GuideClear()
    {
    }

    public override void OnClose()
    {
        base.OnClose();
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.RefershEquipmentFX(null, null);
    }

    /// <summary>
    /// Tracks the selected button; ShowGemEffectUI clears it first so its loop auto-clicks the
    /// first visible button.
    /// </summary>
    HKUIMenuItem currGemItem;

    public void ShowGemEffectUI()
    {
        if (currGemItem != null)
        {
            currGemItem.ChangeSelected(false);
            currGemItem = null;
        }

        titleNameLabel.text = "Halo Preview";
        gemLvLabel.text = "Total gem level";

        List<table_equip_postion_light> _all = DataBaseManager<HKEquipPositionLightManager, table_equip_postion_light>.GetInstance().GetAllData();

        for (int i = 0; i < gemLvBtnList.Count; i++)
        {
            if (i < _all.Count)
            {
                gemLvBtnList[i].gameObject.SetActive(true);
                gemLvBtnList[i].ChangeName(string.Format("{0}({1})", _all[i].stone_level, _all[i].stone_name_i18n));
                // The GameObject name stores the stone level as text, which the click handler
                // parses back with int.Parse and GetLastGemLvBtn returns.
                gemLvBtnList[i].name = _all[i].stone_level + string.Empty;
                gemLvBtnList[i].ChangeSelected(false);

                gemLvBtnList[i].m_click = (_item) =>
                {
                    if (currGemItem != null)
                    {
                        currGemItem.ChangeSelected(false);
                    }

                    currGemItem = _item;
                    currGemItem.ChangeSelected(true);

                    DelayUpdateCloth(0, int.Parse(_item.name));
                };

                // The first OnClick sets currGemItem, so only the first active button is
                // auto-clicked.
                if (currGemItem == null)
                {
                    gemLvBtnList[i].OnClick();
                }
            }
            else
            {
                gemLvBtnList[i].gameObject.SetActive(false);
                // Hidden buttons lose their handler, so a stale level cannot be selected.
                gemLvBtnList[i].m_click = null;
            }
        }

        // Needs at least one table row, since _all[0] throws on an empty list. It renders again
        // with the first level, which the auto-click already used.
        DelayUpdateCloth(0, _all[0].stone_level);
    }

    public string GetLastGemLvBtn()
    {
        // Returns the last list entry's name even when that button is hidden for lack of table
        // rows.
        if (gemLvBtnList.Count > 0)
            return gemLvBtnList[gemLvBtnList.Count - 1].gameObject.name;
        return string.Empty;

    }

    private void DelayUpdateCloth(int strengthen_lv, int gem_lv)
    {
        // The avatar component is fetched again on each call, then set to scale 220 at position
        // (0, -340, 2000) with the hero's visible body equipment.
        avatarComp = HKUIAvatarComponent.GetAvatarComponent(avatar);

        if (avatarComp != null)
        {
            avatarComp.
               SetNative(avatar).
               SetModelScale(220).
               SetModelPos(0, -340, 2000).
               Show(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data,
                               HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getAllViewBodyEquip(), gem_lv);
        }
    }
}
