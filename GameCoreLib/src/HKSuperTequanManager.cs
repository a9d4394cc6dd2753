/*
 * Two NGUI item views render one table_super_rights row each: HKUISuperTequanItem shows a
 * purchasable card, and HKUITequanWealItem shows that row's daily-reward card. In both, SetData
 * stores the row in Data and fills every widget from it; the click handlers read that same Data
 * later. HKUISuperTequanItem picks between a picture/title layout (id 1) and a 3D model layout
 * (other ids), builds the description and button text from localized format strings, and loads and
 * dresses the model in SetModelData. Its tip handlers share
 * HKSuperTequanDataManager.TipsGameObject, so opening a tip hides whichever tip was recorded there
 * last, even on another card.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Card for one row. Click handlers dereference Data, which only SetData assigns.
/// </summary>
public class HKUISuperTequanItem : MonoBehaviour
{
    public UILabel tequanTitle;
    public GameObject activedFlag;
    public GameObject noActivedFlag;
    public UILabel tequanDes;
    public HKUIItem rewardItem;
    public UIButton activeBtn;
    public UILabel activeBtnTitle;
    public UILabel powerLabel;
    public HKTitlePerfabItemObject titlePrefab;  
    public UILabel titleName;
    public HKUIParticleComponent modelHolder;

    public GameObject picGameobj;
    public GameObject modelGameobj;

    public UISprite specialIcon01;
    public UILabel specialLabel01;
    public UILabel specialTips01;
    public UISprite specialIcon02;
    public UILabel specialLabel02;
    public UILabel specialTips02;

    public GameObject specialGo01;
    public GameObject specialGo02;

    public GameObject specialIcon;
    public UISprite specialIconIcon;
    public UILabel specialIconName;

    /// <summary>
    /// Cached model instance: SetModelData loads it only while this is null, and later calls just
    /// reactivate it and re-apply the transform.
    /// </summary>
    private GameObject modelGo;

    public GameObject bg01;
    public GameObject bg02;
    public GameObject bg03;

    public UITable powerTable;
    /// <summary>
    /// Compared with Data.id only in EventClick_ActiveBtn; the display code uses the data manager's
    /// TequanIdBaiyin instead.
    /// </summary>
    private int BaiyinTequanId = 1;

    void Awake()
    {
        modelHolder.Init();
    }

    void Start()
    {
        // UIEventListener.Get returns the listener on the object (adding one if absent), and
        // assigning onClick replaces any earlier handler rather than adding to it.
        EventDelegate.Add(activeBtn.onClick, EventClick_ActiveBtn);
        UIEventListener.Get(specialGo01.gameObject).onClick = EventClick_FirstSpecialItem;
        UIEventListener.Get(specialGo02.gameObject).onClick = EventClick_SecondSpecialItem;
        UIEventListener.Get(modelHolder.gameObject).onClick = EventClick_ModelHolder;
        modelHolder.Init();
    }

    private table_super_rights Data;

    /// <summary>
    /// A null row returns at once, so the card keeps showing the previous row. For example, id 2
    /// shows the reward item and the model, hides the picture, and turns on bg02.
    /// </summary>
    public void SetData(table_super_rights _data)
    {
        if (null == _data)
        {
            return;
        }
        Data = _data;

        tequanTitle.text = Data.name_i18n;
        activedFlag.SetActive(Data.IsActive==true);
        noActivedFlag.SetActive(!Data.IsActive);

        // Id 1 uses the picture and title layout; every other id shows the first reward item and
        // loads a model.
        if (Data.id != 1)
        {
            rewardItem.SetData(Data.FirstRewardItem.Id, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.SuperTequanWindow);
            rewardItem.SetItemCountAlone(Data.FirstRewardItem.Count);
            picGameobj.gameObject.SetActive(false);
            modelGameobj.gameObject.SetActive(true);
            SetModelData();
            rewardItem.gameObject.SetActive(true);
            specialIcon.gameObject.SetActive(false);
        }
        else
        {
           picGameobj.gameObject.SetActive(true);
           modelGameobj.gameObject.SetActive(false);
           rewardItem.gameObject.SetActive(false);
           specialIcon.gameObject.SetActive(true);
           // The title lookup only checks that the title exists; the prefab is drawn from
           // Data.TitleId. If the lookup fails, the prefab keeps whatever it showed before.
           table_title_name_data titleData = DataBaseManager<HKTitleDataManager, table_title_name_data>.GetInstance().GetTitleModelById(Data.TitleId);
           if (titleData != null)
           {            
               titlePrefab.SetTitlePerfab(Data.TitleId, 1.0f);
               titleName.gameObject.SetActive(false);
           }
            
        }

        // All backgrounds are cleared first so a reused card drops its old one; ids other than 1,
        // 2 and 3 end up with no background.
        bg01.SetActive(false);
        bg02.SetActive(false);
        bg03.SetActive(false);
        if (Data.id == 1)
        {
            bg01.SetActive(true);
        }
        else if (Data.id == 2)
        {
            bg02.SetActive(true);
        }
        else if (Data.id == 3)
        {
            bg03.SetActive(true);
        }

        powerLabel.text = Data.first_reward_gs.ToString();
        // Tells the UITable to lay out its children again, since the power text width may have
        // changed.
        powerTable.repositionNow = true;
        // The description and button texts are rebuilt from Data on every SetData call.
        tequanDes.text = GetTequanDes();
        SetActiveBtnTitleAndState();
        SetSpcialItem();
    }

    /// <summary>
    /// Fills the two special slots from SpecialItemList[0] and [1], and the extra icon from [2] for
    /// the TequanIdBaiyin row. With fewer than two entries nothing is written, so labels keep their
    /// previous text.
    /// </summary>
    private void SetSpcialItem()
    {
        if (Data.SpecialItemList.Count >= 2)
        {
            TequanSpecialItem item01 = Data.SpecialItemList[0];
            if (item01 != null)
            {
                HKIconManager.SetImage(specialIcon01, HKAtlasDefine.ITEM_ICON_N,
                    item01.specialIcon);
                specialLabel01.text = item01.specialName;
                specialTips01.text = item01.specialTips;
            }

            TequanSpecialItem item02 = Data.SpecialItemList[1];
            if (item02 != null)
            {
                HKIconManager.SetImage(specialIcon02, HKAtlasDefine.ITEM_ICON_N,
                    item02.specialIcon);
                specialLabel02.text = item02.specialName;
                specialTips02.text = item02.specialTips;
            }

            // The third entry only feeds specialIconIcon, which SetData makes visible only for id
            // 1.
            if (Data.id == HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().TequanIdBaiyin
                && Data.SpecialItemList.Count >= 3)
            {
                // Index 2 is read only when the Baiyin row carries at least three special items.
                TequanSpecialItem item03 = Data.SpecialItemList[2];
                HKIconManager.SetImage(specialIconIcon, HKAtlasDefine.ITEM_ICON_N,
                    item03.specialIcon);
                specialIconName.text = item03.specialName;
            }
        }
        // Tips start hidden on every refresh; only the special-item click handlers show them.
        specialTips01.gameObject.SetActive(false);
        specialTips02.gameObject.SetActive(false);
    }


    /// <summary>
    /// Returns an empty string when the title or reward item lookup fails. The TequanIdBaiyin row
    /// formats name and title name; others format name, TequanShixianDays and the reward item name.
    /// </summary>
    private string GetTequanDes()
    {
        string tequanDesString = string.Empty;

        if (Data.id == HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().TequanIdBaiyin)
        {
            table_title_name_data titleData = DataBaseManager<HKTitleDataManager, table_title_name_data>.GetInstance().GetTitleModelById(Data.TitleId);
            if (titleData != null)
            {
                tequanDesString = string.Format(HKI18NDefine.SuperTequanBaiyinDes,Data.name_i18n ,titleData.title_name_i18n);
            }
        }
        else 
        {
            if (Data.FirstRewardItem != null)
            {
                int itemId = Data.FirstRewardItem.Id;
                table_item_model rewardItem = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(itemId);
                if (rewardItem != null)
                {
                    string rewardItemName = rewardItem.name_i18n;
                    tequanDesString = string.Format(HKI18NDefine.SuperTequanOthersDes, Data.name_i18n,HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().TequanShixianDays, 
                        rewardItemName);
                }
            }
        }
        return tequanDesString;

    }

    /// <summary>
    /// Builds the button caption from the price, the area currency flag and the row's activation
    /// state, then enables the button only while the row is inactive.
    /// </summary>
    private void SetActiveBtnTitleAndState()
    {
        float currMoney = HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().GetTequanMoney(Data.id);
      
        int activedDay = Data.LastDay;

        // Only otherArea gets "$"; TaiWan and any area not listed leave the flag empty.
        string flags = string.Empty;
        switch (HKSingletonInst<HKDifferentAreaManager>.GetInstance().Area)
        {
            case HKDarkTowerDefine.DifferentArea.otherArea:
                flags = "$";
                 break;
            case HKDarkTowerDefine.DifferentArea.TaiWan:
                flags = string.Empty;
                break;
        }

       
        // Id 1 shows the price while inactive, and the activated text afterwards.
        if (Data.id == 1)
        {
            if (!Data.IsActive)
            {
                activeBtnTitle.text = string.Format(HKI18NDefine.SuperTequanActiveBtn01, currMoney, flags);
            }
            else
            {
                activeBtnTitle.text = string.Format(HKI18NDefine.SuperTequanActiveBtn_Actived, Data.name_i18n);
            }       
        }
        else
        {
            if (!Data.IsActive)
            {
                // While inactive, the caption shows the manager's TequanShixianDays in place of
                // the row's own LastDay.
                activedDay = HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().TequanShixianDays;
                activeBtnTitle.text = string.Format(HKI18NDefine.SuperTequanActiveBtn02, activedDay, Data.name_i18n, currMoney, flags);
            }
            else
            {
                // An active, non-permanent row shows its remaining LastDay; a permanent one shows
                // the activated text.
                if (!Data.IsYongjiu)
                {
                    activeBtnTitle.text = string.Format(HKI18NDefine.SuperTequanActiveBtn02_PartActived, Data.name_i18n, activedDay);
                }
                else
                {
                    activeBtnTitle.text = string.Format(HKI18NDefine.SuperTequanActiveBtn_Actived, Data.name_i18n);
                }
            }
        }
        CommonTools.SetBtnState(activeBtn, !Data.IsActive);
    }

    /// <summary>
    /// Loads the model once, in one of three ways chosen by id, then positions it in modelHolder
    /// from SuperModel. If the id matches no branch, modelGo stays null and no transform is
    /// applied.
    /// </summary>
    void SetModelData()
    {
        // Returns early whenever SuperModel is null, since modelPos is read from it below.
        if (null == Data.SuperModel)
        {
            return;
        }

        GameObject targetObj = null;
        HKUIParticleComponent nativeComp = null;
        if (null == modelGo)
        {
            // Id -2 loads the hero's avatar by occupation and dresses it through UpdateCloth.
            if (Data.id == -2)
            {
                if (null == modelGo)
                {
                    string icon_res = HKSpriteManager.GetAvatarNameByOcc((HKSpriteDefine.HKPlayerState)HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation);
                    modelGo = HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByFullPath(icon_res);
                }
                UpdateCloth(modelGo);
            }
            else if (Data.id == HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().TequanIdZuanshi)
            {
                // Splits the asset path on '/'. For "a/b/c" the name is "c" and the folder passed
                // to Load is "a/b/".
                string[] modelAvatarSplit = Data.SuperModel.modelAvatar.Split('/');
                if (modelAvatarSplit.Length > 0)
                {
                    string modeName = modelAvatarSplit[modelAvatarSplit.Length - 1];
                    string modePath = Data.SuperModel.modelAvatar.Replace(modeName, string.Empty);
                    modelGo = HKResLoad.GetInstance().Load(modeName, true,AssetBundleType.Prefab, modePath) as GameObject;
                }
            }
            else if (Data.id == HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().TequanIdHuangjin)
            {
                // Loads the same hero avatar as the -2 branch, but dresses it with the fashion set
                // through UpdateFashionCloth.
                string icon_res = HKSpriteManager.GetAvatarNameByOcc((HKSpriteDefine.HKPlayerState)HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation);
                modelGo = HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByFullPath(icon_res);
                UpdateFashionCloth(modelGo);
            }
            
        }
        else
        {
            // On later calls the cached model is only reactivated; the block below re-applies
            // position, angle and scale each time.
            modelGo.gameObject.SetActive(true);
        }
        targetObj = modelGo;
        nativeComp = modelHolder;      
        // Both objects must be non-null. Position x and y come from the row, z is fixed at 2000,
        // and drag is turned off.
        if (null != nativeComp && null != targetObj) {
            var x_pos = Data.SuperModel.modelPos.x;
            var y_pos = Data.SuperModel.modelPos.y;          
            var x_angle = Data.SuperModel.modelAngle.x;
            var y_angle = Data.SuperModel.modelAngle.y;
            var z_angle = Data.SuperModel.modelAngle.z;
            var scale = Data.SuperModel.modelScale.value;
            // The load callback does nothing; setup continues synchronously through the chained
            // setters.
            System.Action<GameObject> onLoadComplete = (_O) =>
            {
            };
            
            nativeComp.SetNativeModel(targetObj, GameCoreLib.NativeModelType.RoleModel, onLoadComplete).
                       SetLocalScale(scale).
                       SetLocalPos(x_pos, y_pos, 2000).
                       SetLocalEulerAngles(x_angle, y_angle,z_angle).
                       SetDrag(false);
            targetObj.SetActive(true);
            // Run after the model is placed and activated.
            nativeComp.RefershStateEffect();
        }
    }
    /// <summary>
    /// Puts one item over the hero's current visible equipment. For this path modelAvatar must hold
    /// a numeric item id, since int.Parse throws FormatException on anything else.
    /// </summary>
    void UpdateCloth(GameObject _go)
    {
        if (null != _go)
        {
            List<table_item_model> equipList = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getAllViewBodyEquip();
            int clothId = int.Parse(Data.SuperModel.modelAvatar);
            table_item_model item = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(clothId);
            // The item replaces the first equipped piece with the same equipment_position. For
            // example, with [weapon, helmet] and a helmet item, the list becomes [weapon, new
            // helmet].
            for (int i = 0; i < equipList.Count; i++)
            {
                table_item_model itemData = equipList[i];
                if (itemData != null)
                {
                    if (item.equipment_position == itemData.equipment_position)
                    {
                        equipList[i] = item;
                        // Clearing item marks it as placed, so it is not also appended below.
                        item = null;
                        break;
                    }
                }
            }

            // No slot matched, so the item is added as a new piece.
            if (item != null)
            {
                equipList.Add(item);
                item = null;
            }
            
                HKPlayerL.WingShowOrHide(_go.transform,
                HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.WingData, true,true);
          

            // Cloth, wings and the shader step all use the hero's occupation, so the preview
            // matches the player's class.
            HKClothManager.ChangeCloth(_go, equipList.ToArray(),
               (HKSpriteDefine.HKPlayerState)HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation);

            HKHeroUIModeShuaku.PlayerShuaku(_go, HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation);
            modelHolder.RefershSortOrder();
        }
    }

    /// <summary>
    /// Dresses the model in the fashion set from GetZuanshiFashionData, keeping only the hero's
    /// pieces in slots the set leaves free. An empty set returns before any change, leaving the
    /// model undressed.
    /// </summary>
    void UpdateFashionCloth(GameObject _go)
    {
        if (null != _go)
        {
            List<table_item_model> allRightsItem = DataBaseManager<HKSuperRightsManager, table_super_rights>.GetInstance().GetZuanshiFashionData();
            if (allRightsItem.Count == 0)
            {
                return;
            }
            DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().ReplaceFashionEquip(ref allRightsItem);
            
            List<table_item_model> equipList = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getAllViewBodyEquip(true);
            // Removes each equipped piece whose slot the set covers. The i-- stops the next
            // element from being skipped after RemoveAt. For example, equip [A(slot1), B(slot2),
            // C(slot3)] with set [X(slot2)] leaves [A, C].
            for (int i = 0; i < equipList.Count; i++)
            {
                for (int j = 0; j < allRightsItem.Count; j++)
                {
                    if (equipList[i].equipment_position == allRightsItem[j].equipment_position)
                    {
                        equipList.RemoveAt(i);
                        i--;
                        break;
                    }
                }
            }

            // Set items come first in the merged list, e.g. [X, A, C], and ReplaceFashionEquip
            // runs again over the merged list.
            allRightsItem.AddRange(equipList);
            DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().ReplaceFashionEquip(ref allRightsItem);

            HKPlayerL.WingShowOrHide(_go.transform,
                HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.WingData, false,true);

            HKClothManager.ChangeCloth(_go, allRightsItem.ToArray(),
               (HKSpriteDefine.HKPlayerState)HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation);

            HKHeroUIModeShuaku.PlayerShuaku(_go, HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation);
            modelHolder.RefershSortOrder();
        }
    }

    /// <summary>
    /// For BaiyinTequanId while inactive: at first-recharge stage 1 it either buys directly or
    /// opens the first-recharge window, if that window is closed and the module is open. At other
    /// stages it opens the hero detail window only when the YongjiuItemId item is held. Other
    /// inactive rows buy recharge_id. Any open tip is closed afterwards.
    /// </summary>
    private void EventClick_ActiveBtn()
    {
        if (Data.id == BaiyinTequanId)
        {
            if (!Data.IsActive)
            {
                if (HKSingletonMonoBehaviour<HKFirstRechargeDataManager>.GetInstance().CurrStage == 1)
                {
                    // When go2PayOrFirstRecharge returns true, the purchase goes straight to the
                    // recharge manager by recharge_id.
                    if (HKSingletonMonoBehaviour<HKFirstRechargeDataManager>.GetInstance().go2PayOrFirstRecharge(BaiyinTequanId))
                    {
                        HKSingletonMonoBehaviour<HKRechargeManager>.GetInstance().OnBuy(Data.recharge_id.ToString());
                    }
                    else if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.FirstRechargeWindow)
                             && HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.FirstRecharge))
                    {
                        HKSingletonMonoBehaviour<HKUIManager>.GetInstance()
                            .OpenWindow(HKUIDefine.WindowType.FirstRechargeWindow);
                    }
                }
                else
                {
                    if (CommonTools.GetHaveNum(Data.YongjiuItemId) > 0)
                    {
                        HKSingletonMonoBehaviour<HKUIManager>.GetInstance()
                            .OpenWindow(HKUIDefine.WindowType.HeroDetailedInfoWindow);
                    }
                }
            }
        }
        else
        {
            if (!Data.IsActive)
            {
                HKSingletonMonoBehaviour<HKRechargeManager>.GetInstance().OnBuy(Data.recharge_id.ToString());
            }
        }


        // The shared tip is cleared on every button click, whatever branch ran.
        if (HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().TipsGameObject != null)
        {
            HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().TipsGameObject.SetActive(false);
            HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().TipsGameObject = null;
        }
    }

    /// <summary>
    /// Three-way toggle on the shared tip slot: if empty, show this tip and record it; if it holds
    /// another tip, hide that one and show this; if it holds this tip, hide it and clear the slot.
    /// </summary>
    private void EventClick_FirstSpecialItem(GameObject _go)
    {
        if(HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().TipsGameObject == null)
        {
            specialTips01.gameObject.SetActive(true);
            HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().TipsGameObject = specialTips01.gameObject;
        }
        else if(HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().TipsGameObject != specialTips01.gameObject)
        {
            HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().TipsGameObject.gameObject.SetActive(false);
            specialTips01.gameObject.SetActive(true);
            HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().TipsGameObject = specialTips01.gameObject;
        }
        else
        {
            HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().TipsGameObject.gameObject.SetActive(false);
            HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().TipsGameObject = null;
        }        
    }

    /// <summary>
    /// Same toggle as the first special item, but for specialTips02.
    /// </summary>
    private void EventClick_SecondSpecialItem(GameObject _go)
    {
        if (HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().TipsGameObject == null)
        {
            specialTips02.gameObject.SetActive(true);
            HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().TipsGameObject = specialTips02.gameObject;
        }
        else if(HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().TipsGameObject != specialTips02.gameObject)
        {
            HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().TipsGameObject.gameObject.SetActive(false);
            specialTips02.gameObject.SetActive(true);
            HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().TipsGameObject = specialTips02.gameObject;
        }
        else
        {
            HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().TipsGameObject.gameObject.SetActive(false);
            HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().TipsGameObject = null;
        }
    }

    /// <summary>
    /// Tapping the model area closes whichever tip is recorded, including one from another card.
    /// </summary>
    private void EventClick_ModelHolder(GameObject _go)
    {
        if (HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().TipsGameObject != null)
        {
            HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().TipsGameObject.SetActive(false);
            HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().TipsGameObject = null;
        }
    }

}

/// <summary>
/// Daily-reward card for one row: it shows remaining time, up to two daily rewards, received flags
/// and a preview of special tips, and its button either opens the purchase tab or claims the
/// reward.
/// </summary>
public class HKUITequanWealItem : MonoBehaviour
{
    public UILabel tequanTitle;
    public UILabel lastTime;
    public HKUIItem firstItem;
    public HKUIItem secondItem;
    public UIButton receiveBtn;  
    
    public GameObject activedFlag;
    public GameObject noActivedFlag;
    public UILabel receivedBtnTitle;
    public GameCoreLib.HKUINativeComponent nativeComponent;
    public GameObject receivedFlag;
    public GameObject unReceivedFlag;
    
    public GameObject nonePreview;
    public GameObject havePreview;
    public UILabel tips01Preview;
    public UILabel tips02Preview;

    public GameObject Bg01Go;
    public GameObject Bg02Go;
    public GameObject Bg03Go;
    public GameObject Bg04Go;

    void Start()
    {
        // The native component is initialized before the click handler is registered and before
        // SetData toggles its visibility.
        nativeComponent.Init();
        EventDelegate.Add(receiveBtn.onClick, EventClick_ReceiveBtn);        
    }

    private table_super_rights Data;

    /// <summary>
    /// A null row keeps the previous display. An inactive row shows no time and a go-activate
    /// caption; an active one shows a permanent label or LastDay days, plus the claim caption.
    /// </summary>
    public void SetData(table_super_rights _data)
    {
        if (null == _data)
        {
            return;
        }
        Data = _data;

        tequanTitle.text = Data.name_i18n;
     
        if (!Data.IsActive)
        {
            lastTime.text = string.Empty;
            receivedBtnTitle.text = HKI18NDefine.SuperTequanGoActive;
        }
        else
        {
            if (Data.IsYongjiu)
            {
                lastTime.text = HKI18NDefine.SuperTequanYongjiu;
            }
            else
            {
                lastTime.text = string.Format(HKI18NDefine.SuperTequanLastTime, Data.LastDay);
            }
            receivedBtnTitle.text = HKI18NDefine.SuperTequanLingqu;
        }

        activedFlag.SetActive(Data.IsActive == true);
        noActivedFlag.SetActive(!Data.IsActive);
        // Both reward slots are hidden first, then shown for the first one or two DayRewardsList
        // entries; any entries after the second are not shown.
        firstItem.gameObject.SetActive(false);
        secondItem.gameObject.SetActive(false);

        if (Data.DayRewardsList.Count >= 1)
        {
            firstItem.gameObject.SetActive(true);
            firstItem.SetData(Data.DayRewardsList[0].Id, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.SuperTequanWindow);
            firstItem.SetItemCountAlone(Data.DayRewardsList[0].Count);
        }
        if (Data.DayRewardsList.Count >= 2)
        {
            secondItem.gameObject.SetActive(true);
            secondItem.SetData(Data.DayRewardsList[1].Id, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.SuperTequanWindow);
            secondItem.SetItemCountAlone(Data.DayRewardsList[1].Count);
        }

         receivedFlag.SetActive(Data.HasReceived == true);
         unReceivedFlag.SetActive(!Data.HasReceived);

         // The native effect shows only when the row is active and today's reward has not been
         // claimed.
         if (Data.IsActive && !Data.HasReceived)
         {
             nativeComponent.gameObject.SetActive(true);
         }
         else
         {
             nativeComponent.gameObject.SetActive(false);
         }

         // Id 0 has no preview panel; any other id shows the first two special tips.
         if (Data.id == 0)
         {
             nonePreview.gameObject.SetActive(true);
             havePreview.gameObject.SetActive(false);
         }
         else
         {
             nonePreview.gameObject.SetActive(false);
             havePreview.gameObject.SetActive(true);

             // The label null checks let prefabs without preview labels skip this step.
             if (Data.SpecialItemList.Count >= 2 && null != tips01Preview && null != tips02Preview)
             {
                 tips01Preview.text = Data.SpecialItemList[0].specialTips;
                 tips02Preview.text = Data.SpecialItemList[1].specialTips;
             }
         }

         // Four backgrounds, one for each id 0 to 3; any other id shows none.
         Bg01Go.SetActive(false);
         Bg02Go.SetActive(false);
         Bg03Go.SetActive(false);
         Bg04Go.SetActive(false);
         if (Data.id==0)
         {
             Bg01Go.SetActive(true);
         }
         else if(Data.id==1)
         {
             Bg02Go.SetActive(true);
         }
         else if(Data.id==2)
         {
             Bg03Go.SetActive(true);
         }
         else if (Data.id == 3)
         {
             Bg04Go.SetActive(true);
         }
    }

    /// <summary>
    /// While inactive, the button switches the open super-rights window to its menuItemSuperTequan
    /// tab, and does nothing if that window is not open. While active, it sends a claim request;
    /// this method does not check HasReceived.
    /// </summary>
    private void EventClick_ReceiveBtn()
    {
        if (!Data.IsActive)
        {
            HKUISuperTequanWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUISuperTequanWindow>(HKUIDefine.WindowType.SuperTequanWindow);
            if (null != window)
            {
                window.SelectTab(window.menuItemSuperTequan);
            }
        }
        else
        {
            // The id is narrowed to byte, so ids above 255 would wrap; ids 0 to 3 fit.
            HKRequestManager.getInstance().RequestSuperTequanReward((byte)Data.id);            
        }
    }
  
}
