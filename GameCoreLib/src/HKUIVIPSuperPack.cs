/*
 * Shows the VIP super pack panel: one grid entry per VIP level row, plus the chosen level's
 * rewards, prices, buy state and a preview that is a model, a costume, a weapon or a title.
 * SetData builds the level grid and selects the player's own level. Every later selection goes
 * through RefershVipReward, which sets nowVipLevel and rebuilds the reward area; these selections
 * come from grid clicks, the up and next buttons, ShowSelectedVipLevel and RefershForBack. The up,
 * next and ShowSelectedVipLevel paths look entries up in allObj, which only SetData fills, so
 * SetData must run first. The buy button sends a request only for levels at or below the player's
 * own.
 */
using System;
using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;
using CatLib;

public class HKUIVIPSuperPack : HKUIVIPBase
{
    public UIGrid myGrid;
    public GameObject temp;
    public UISlider slider;
    public HKUINativeComponent nativeComponents;

    [HideInInspector]
    public GameObject my_3DModel;                                 //雕像Model
    public GameObject modelParent;                                //模型父节点

    public UISprite vipTitleIcon;                                  //称号模式下，显示称号图片
    public UILabel titleName;                                      //称号模式下，显示称号名称

    public UILabel packageName;
    public UIGrid rewardGrid;
    public GameObject rewardTemp;
    public UILabel oPrice;
    public UILabel nPrice;
    public UIButton buyBtn;
    public UILabel hasBuy;
    public UISprite selected;
    public GameObject Effect;
    public UIButton upBtn;
    public UIButton nextBtn;
    /// <summary>
    /// Level on display now; RefershVipReward writes it, and UpBtnClick and NextBtnClick step it by
    /// one, guarded to stay between 1 and the max VIP level.
    /// </summary>
    int nowVipLevel;
    /// <summary>
    /// Last entry passed to RefershVipReward; RefershForBack redraws it, and while it is still null
    /// that redraw does nothing.
    /// </summary>
    private GameObject nowGo;
    /// <summary>
    /// Player level cached by SetData and not re-read elsewhere, so the buy check, effect and red
    /// point use the value from the last SetData.
    /// </summary>
    int myVipLevel;
    private List<table_vip> allDatas = new List<table_vip>();
    /// <summary>
    /// Keyed by vip_level, not list index; a lookup for a level with no row throws
    /// KeyNotFoundException.
    /// </summary>
    private Dictionary<int, GameObject> allObj = new Dictionary<int, GameObject>();
    /// <summary>
    /// One handler serves all three buttons.
    /// </summary>
    void Start()
    {
        EventDelegate.Add(buyBtn.onClick, OnBtnClick);
        EventDelegate.Add(upBtn.onClick, OnBtnClick);
        EventDelegate.Add(nextBtn.onClick, OnBtnClick);
    }

    void OnBtnClick()
    {
        // UIButton.current is the button whose click is being dispatched, which is how the shared
        // handler tells the three apart.
        UIButton obj = UIButton.current;
        if (obj == buyBtn)
        {
            // Example: a level 3 player viewing level 5 gets the tip message, while viewing level
            // 2 sends the purchase request.
            if(nowVipLevel <= myVipLevel)
            {
                HKRequestManager.getInstance().VipBuySuperPakage((byte)nowVipLevel);
            }
            else
            {
                HKMsgTipsTools.GetInstance().sendRoleMsg(HKI18NDefine.VipTitle3, 0);
            }
        }
        else if (obj == upBtn)
        {
            UpBtnClick();
        }
        else if (obj == nextBtn)
        {
            NextBtnClick();
        }
    }
    public override void SetIndex(int _index)
    {
        base.SetIndex(_index);
    }

    public override void SetData()
    {
        // Rows are loaded on demand when the manager's cache is empty.
        if(HKUIVIPManager.GetInstance().vipDatas.Count <= 0)
        {
            HKUIVIPManager.GetInstance().GetAllDatas();
        }
        allDatas = HKUIVIPManager.GetInstance().vipDatas;
        myVipLevel = HKSpriteManager.GetInstance().Hero.Data.VipLevel;
        int showVipLevel = 0;
        if(myVipLevel == 0)            //是0级就先显示1级
        {
            showVipLevel = 1;
        }
        else
        {
            showVipLevel = myVipLevel;
        }
        if(allDatas.Count>0)
        {
            allObj.Clear();
            // Grid entries are taken from the pool of existing children rather than always created
            // anew.
            List<GameObject> ListTemp = HKNGUIGridTools.GetInstance().GetCanUseItemList(myGrid.gameObject);
            for(int i=0;i<allDatas.Count;i++)
            {
                GameObject go = HKNGUIGridTools.GetInstance().GetNewItemObj(ListTemp, myGrid.gameObject, temp);
                HKVipPackageItem com = go.GetComponent<HKVipPackageItem>();
                table_vip itemData = allDatas[i];
                com.SetData(itemData);
                UIEventListener.Get(go).onClick = RefershVipReward;
                // Selection is by list position, so row i stands for level i+1; with showVipLevel
                // 4 the fourth row is selected. This needs allDatas ordered from level 1 with no
                // gaps.
                if(i == (showVipLevel-1))
                {
                    RefershVipReward(go);
                }
                // allObj was cleared above, so refilling does not collide; two rows with the same
                // vip_level would still make Dictionary.Add throw.
                allObj.Add((int)itemData.vip_level, go);
            }
            // Pooled entries not reused in this pass are handed to UnActiveUnuseItem.
            HKNGUIGridTools.GetInstance().UnActiveUnuseItem(ListTemp);
            myGrid.Reposition();
            // The slider move runs 0.3 s later through vp_Timer; showVipLevel is captured by the
            // closure.
            vp_Timer.In(0.3f,delegate() {
                ChangeSliderValue(showVipLevel);
            });
            
        }
    }
    /// <summary>
    /// Red point 0 is on when any level from 1 to myVipLevel lacks a bought pack, off otherwise.
    /// Example: level 3 with bought {1,3} stops at i=2 and turns it on; bought {1,2,3} reaches i=3
    /// and turns it off.
    /// </summary>
    private void IsShowPoint()
    {
        if(myVipLevel>0)
        {
            
            for(var i=1;i<=myVipLevel;i++)
            {
                if(HKUIVIPManager.GetInstance().hasBuySuperPack.Contains(i))
                {
                    if(i== myVipLevel)
                    {
                        HKUIVIPManager.GetInstance().RefershRedPoint(0,false);
                    }
                }
                else
                {
                    HKUIVIPManager.GetInstance().RefershRedPoint(0, true);
                    break;
                }
            }
        }
        else
        {
            HKUIVIPManager.GetInstance().RefershRedPoint(0, false);
        }
    }
    public override void ShowSelectedVipLevel(int vipLevel)//vip通知过来
    {
        // Levels outside 1 to the max VIP level are ignored before the allObj lookup.
        if (vipLevel < 1 || vipLevel > DataBaseManager<HKVipDataManager, table_vip>.GetInstance().GetMaxVipLevel()) return;
        RefershVipReward(allObj[vipLevel]);
        vp_Timer.In(0.5f, delegate () {            //延迟0.5s执行
            ChangeSliderValue(vipLevel);
        });
    }
    public void UpBtnClick()
    {
        // Stops at level 1; RefershVipReward also hides upBtn there.
        if (nowVipLevel <= 1) return;
        // The new level is decremented first and then used as the allObj key; RefershVipReward
        // sets it again from the row.
        nowVipLevel = nowVipLevel - 1;
        RefershVipReward(allObj[nowVipLevel]);
        ChangeSliderValue(nowVipLevel);
    }
    public void NextBtnClick()
    {
        // Mirrors UpBtnClick at the top end, where nextBtn is also hidden.
        if (nowVipLevel >= DataBaseManager<HKVipDataManager, table_vip>.GetInstance().GetMaxVipLevel()) return;
        nowVipLevel = nowVipLevel + 1;
        RefershVipReward(allObj[nowVipLevel]);
        ChangeSliderValue(nowVipLevel);
    }

    /// <summary>
    /// Redraws the whole right side for one grid entry: highlight, arrows, buy state, rewards,
    /// prices, preview and red point. Null input does nothing.
    /// </summary>
    private void RefershVipReward(GameObject go)
    {
        if(go!=null)
        {
            nowGo = go;

            // Reparenting the highlight sprite and zeroing its local position puts it on the
            // chosen entry.
            selected.transform.parent = go.transform;
            selected.transform.localPosition = new Vector3(0, 0, 0);
            HKVipPackageItem com = go.GetComponent<HKVipPackageItem>();
            table_vip itemData = com.data;
            com.SetData(itemData);
            // Runs before itemData.Rewards is read below.
            DataBaseManager<HKVipDataManager, table_vip>.GetInstance().GetRewardByData(itemData);
            nowVipLevel = itemData.vip_level;
            if (itemData.vip_level == 1)
            {
                upBtn.gameObject.SetActive(false);
            }
            else
            {
                upBtn.gameObject.SetActive(true);
            }
            if (itemData.vip_level == DataBaseManager<HKVipDataManager, table_vip>.GetInstance().GetMaxVipLevel())
            {
                nextBtn.gameObject.SetActive(false);
            }
            else
            {
                nextBtn.gameObject.SetActive(true);
            }
            // Bought levels show the has-bought label and no effect; unbought levels show the buy
            // button.
            if (HKUIVIPManager.GetInstance().hasBuySuperPack.Contains(nowVipLevel))
            {
                Show(false);
                Effect.gameObject.SetActive(false);
            }
            else
            {
                Show(true);
                // The effect shows only when the pack is unbought and the player's level reaches
                // it.
                if (nowVipLevel <= myVipLevel)
                {
                    Effect.gameObject.SetActive(true);
                }
                else
                {
                    Effect.gameObject.SetActive(false);
                }
            }
            if (com != null)
            {
                packageName.text = string.Format(HKI18NDefine.VipTitle1, itemData.vip_level);
                if (itemData.Rewards.Count > 0)
                {
                    List<GameObject> ListTemp = HKNGUIGridTools.GetInstance().GetCanUseItemList(rewardGrid.gameObject);
                    for (int i = 0; i < itemData.Rewards.Count; i++)
                    {
                        GameObject newtemp = HKNGUIGridTools.GetInstance().GetNewItemObj(ListTemp, rewardGrid.gameObject, rewardTemp);
                        HKDarkTowerFloorRewardItem rceom = newtemp.GetComponent<HKDarkTowerFloorRewardItem>();
                        RewardItem rItem = itemData.Rewards[i];
                        // Only the first reward gets the glow effect name; the rest get an empty
                        // string.
                        if (i == 0)
                        {
                            rceom.SetVipData(rItem, "FX_UI_Icon_BG_Glow");
                        }
                        else
                        {
                            rceom.SetVipData(rItem, string.Empty);
                        }
                        UIEventListener.Get(newtemp).onClick = onClickItem;
                    }
                    HKNGUIGridTools.GetInstance().UnActiveUnuseItem(ListTemp);
                    rewardGrid.Reposition();
                }
                oPrice.text = itemData.gift_original_diamond.ToString();
                nPrice.text = itemData.gift_price_diamond.ToString();
            }
            ShowModel(itemData);
            // The red point is re-evaluated on every selection, so it follows purchases shown
            // here.
            IsShowPoint();
        }
    }

    /// <summary>
    /// Maps a level to slider position: 0 up to level 3, 1 from allDatas.Count-3 on, else
    /// (num-3)/Count. Example with 15 rows: level 7 gives 4/15 ≈ 0.27, and level 12 gives 1 because
    /// 12 &lt; 12 fails.
    /// </summary>
    private void ChangeSliderValue(int num)
    {
        float value = 0;
        if (num <= 3)
        {
            value = 0;
        }
        else if (num < (allDatas.Count - 3))
        {
            value = (float)(num - 3) / (float)allDatas.Count;
        }
        else
        {
            value = 1;
        }
        slider.value = value;
    }

    /// <summary>
    /// Buy button and has-bought label are always shown opposite to each other.
    /// </summary>
    private void Show(bool canBuy)
    {
        buyBtn.gameObject.SetActive(canBuy);
        hasBuy.gameObject.SetActive(!canBuy);
    }

    /// <summary>
    /// Redraws the current selection so buy state and red point reflect data changed elsewhere.
    /// </summary>
    public override void RefershForBack()
    {
        RefershVipReward(nowGo);
    }

    /// <summary>
    /// Clicking a reward opens its item info by itemId; objects without the reward component are
    /// ignored.
    /// </summary>
    void onClickItem(GameObject go)
    {
        HKDarkTowerFloorRewardItem com = go.GetComponent<HKDarkTowerFloorRewardItem>();
        if (com != null)
        {
            RewardItem reward = com.rewardItem;
            CommonTools.ShowItemInfoWindow(reward.itemId);
        }
    }

    #region 展示特权
    /// <summary>
    /// Set by ChangeClothe and kept across selections; ShowModel calls ShuaKu on it after a costume
    /// preview.
    /// </summary>
    private HKUIAvatarComponent avatarComp;

    /// <summary>
    /// Picks the preview by avatar_type 1 to 5; any other value changes nothing and leaves the
    /// previous preview.
    /// </summary>
    void ShowModel(table_vip data)               //展示形象
    {
        int type = data.avatar_type;
        //暂定type等于1为雕像，等于3为神兵
        switch (type)
        {
            case 1:
                SetModel(data);
                break;
            case 2:
                ChangeClothe(data);
                // ShuaKu runs only when ChangeClothe found an avatar component.
                if (avatarComp != null) avatarComp.ShuaKu();
                break;
            case 3:
                SetShenBingModel(data);
                break;
            case 4:
                ShowTitle(data);
                break;
            case 5:
                SetEquipModel(data);
                break;
        }
    }

    /// <summary>
    /// The model parent and the title icon are shown exclusively; the default shows the model.
    /// </summary>
    void ShowModelOrTitle(bool isModel = true)
    {
        if (isModel)
        {
            modelParent.SetActive(true);
            vipTitleIcon.gameObject.SetActive(false);
        }
        else
        {
            modelParent.SetActive(false);
            vipTitleIcon.gameObject.SetActive(true);
        }
    }

    void SetModel(table_vip data)                //显示模型
    {
        // An empty gift_items_avater returns before any visibility change, leaving the previous
        // preview in place.
        if (string.IsNullOrEmpty(data.gift_items_avater)) return;
        ShowModelOrTitle();
        var modelPath = DataBaseManager<HKVipDataManager, table_vip>.GetInstance().GetModelAvaterByOcc(data);
        GameObject go = HKResLoad.GetInstance().Load(modelPath, false, AssetBundleType.Prefab) as GameObject;
        my_3DModel = UnityEngine.Object.Instantiate(go);
        
        Vector3 tmpPos = DataBaseManager<HKVipDataManager, table_vip>.GetInstance().SetVipModelPos(data);
        Vector3 tmpRot = DataBaseManager<HKVipDataManager, table_vip>.GetInstance().SetVipModelRot(data);
        float tmpScale = DataBaseManager<HKVipDataManager, table_vip>.GetInstance().SetVipModelScale(data);
        if (my_3DModel != null && nativeComponents != null)
        {
            // The native component gets the instance plus a callback that destroys it, and the
            // table's scale, position and rotation are applied.
            nativeComponents.SetNativeModel(my_3DModel, NativeModelType.RoleModel, _o => UnityEngine.Object.Destroy(_o))
                .SetLocalScale(tmpScale)
                .SetLocalPos(tmpPos.x, tmpPos.y, tmpPos.z)
                .SetLocalEulerAngles(tmpRot.x, tmpRot.y, tmpRot.z);
        }
    }

    /// <summary>
    /// Builds a costume preview: VIP fashion items for the hero's occupation, filled out with the
    /// hero's own visible equipment in slots the VIP items do not cover.
    /// </summary>
    void ChangeClothe(table_vip data)
    {
        ShowModelOrTitle();
        List<table_item_model> ids = DataBaseManager<HKVipDataManager, table_vip>.GetInstance().GetFashionItemByOcc(data);
        avatarComp = HKUIAvatarComponent.GetAvatarComponent(nativeComponents);
        if (avatarComp != null)
        {
            DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().ReplaceFashionEquip(ref ids);
            List<table_item_model> heroEquip = HKRoleItemManager.GetInstance().getAllViewBodyEquip(true);
            // Drops each hero piece whose equipment_position is already taken by a VIP item; i--
            // after RemoveAt keeps the element that shifted into slot i from being skipped.
            for (int i = 0; i < heroEquip.Count; i++)
            {
                for (int j = 0; j < ids.Count; j++)
                {
                    if (heroEquip[i].equipment_position == ids[j].equipment_position)
                    {
                        heroEquip.RemoveAt(i);
                        i--;
                        break;
                    }
                }
            }
            Vector3 tmpPos = DataBaseManager<HKVipDataManager, table_vip>.GetInstance().SetVipModelPos(data);
            Vector3 tmpRot = DataBaseManager<HKVipDataManager, table_vip>.GetInstance().SetVipModelRot(data);
            float tmpScale = DataBaseManager<HKVipDataManager, table_vip>.GetInstance().SetVipModelScale(data);
            // VIP items come first, then the remaining hero pieces, and the merged list goes
            // through ReplaceFashionEquip again.
            ids.AddRange(heroEquip);
            DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().ReplaceFashionEquip(ref ids);

            // Scale is cast to int here, so a table scale of 1.5 becomes 1; rotation is not
            // applied on this path.
            avatarComp
                .SetNative(nativeComponents)
                .SetModelScale((int)tmpScale)
                .SetModelPos(tmpPos.x, tmpPos.y, tmpPos.z)
                .Show
                (
                    HKSpriteManager.GetInstance().Hero.Data.occupation,
                    ids
                );
        }
    }

    void SetShenBingModel(table_vip data)
    {
        // If no item is found, only the model parent is shown and no new model is set.
        ShowModelOrTitle();
        int shenbingID = DataBaseManager<HKVipDataManager, table_vip>.GetInstance().GetShenBingIdByOcc(data);
        table_item_model item = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(shenbingID);
        if(item !=null)
        {
            // item.avatar can hold several paths joined by '&'; "a&b" loads two objects, each set
            // into nativeComponents in turn.
            List<string> _strs = new List<string>(item.avatar.Split('&'));      //可能出现两个神兵路径
            _strs.ForEach(delegate (string s) {
                GameObject obj = HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByFullPath(s);
                // The animation controller is added only when the loaded object lacks one.
                if (obj.GetComponent<ShenBingAniControllerManager>() == null)
                {
                    obj.AddComponent<ShenBingAniControllerManager>();
                }
                Vector3 tmpPos = DataBaseManager<HKVipDataManager, table_vip>.GetInstance().SetVipModelPos(data);
                Vector3 tmpRot = DataBaseManager<HKVipDataManager, table_vip>.GetInstance().SetVipModelRot(data);
                float tmpScale = DataBaseManager<HKVipDataManager, table_vip>.GetInstance().SetVipModelScale(data);
                if (nativeComponents != null)
                {
                    // Dragging is turned off for this preview.
                    nativeComponents.SetNativeModel(obj, NativeModelType.RoleModel, _o => UnityEngine.Object.Destroy(_o))
                    .SetLocalScale(tmpScale)
                    .SetLocalPos(tmpPos.x, tmpPos.y, tmpPos.z)
                    .SetLocalEulerAngles(tmpRot.x, tmpRot.y, tmpRot.z)
                    .SetDrag(false);
                }
            });
        }
    }

    void ShowTitle(table_vip data)
    {
        ShowModelOrTitle(false);
        var modelPath = DataBaseManager<HKVipDataManager, table_vip>.GetInstance().GetModelAvaterByOcc(data);
        // The avatar string is parsed as a numeric title id; a non-numeric value makes
        // Convert.ToInt32 throw FormatException.
        table_title_name_data titleData = DataBaseManager<HKTitleDataManager, table_title_name_data>.GetInstance().GetTitleModelById(Convert.ToInt32(modelPath));
        HKIconManager.SetImage(vipTitleIcon, HKAtlasDefine.Title_ICON_N, titleData.title_icon);
        titleName.text = titleData.title_name_i18n;
    }

    void SetEquipModel(table_vip data)
    {
        if (string.IsNullOrEmpty(data.gift_items_avater)) return;
        ShowModelOrTitle();
        var modelPath = DataBaseManager<HKVipDataManager, table_vip>.GetInstance().GetModelAvaterByOcc(data);
        string[] tmpStrs = modelPath.Split('/');
        // A path with exactly one '/', such as "x/y", splits into two parts and is built as an
        // equipment part; any other shape is loaded as a prefab.
        if (tmpStrs.Length == 2)
        {
            my_3DModel = App.Make<AppSkinMeshCombo>().GetEquipPart(modelPath);
        } else {
            GameObject go = HKResLoad.GetInstance().Load(modelPath, false, AssetBundleType.Prefab, "HKAsset/HKDropItems/DropModels") as GameObject; // 掉落装备
            // When the prefab is not in the drop model folder, the mount folder is tried.
            if (go == null) go = HKResLoad.GetInstance().Load(modelPath, false, AssetBundleType.Prefab, "HKSprite/HKMount") as GameObject;//坐骑
            my_3DModel = UnityEngine.Object.Instantiate(go);
        }
            

        Vector3 tmpPos = DataBaseManager<HKVipDataManager, table_vip>.GetInstance().SetVipModelPos(data);
        Vector3 tmpRot = DataBaseManager<HKVipDataManager, table_vip>.GetInstance().SetVipModelRot(data);
        float tmpScale = DataBaseManager<HKVipDataManager, table_vip>.GetInstance().SetVipModelScale(data);
        if (my_3DModel != null && nativeComponents != null)
        {
            nativeComponents.SetNativeModel(my_3DModel, NativeModelType.RoleModel, _o => UnityEngine.Object.Destroy(_o))
                .SetLocalScale(tmpScale)
                .SetLocalPos(tmpPos.x, tmpPos.y, tmpPos.z)
                .SetLocalEulerAngles(tmpRot.x, tmpRot.y, tmpRot.z);
        }
    }
    #endregion
}
