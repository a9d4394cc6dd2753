/*
 * Drives the character equipment panel, which has ten equipment slot faces, a base property panel,
 * a 3D character model and a deity weapon picker list. RefershData is the entry point. On its
 * first call it registers the slots and button handlers, then fills each slot from the role item
 * manager and, one frame later, loads or refreshes the model. Picker rows are built from
 * HKUIRoleInfoViewData's cached shop list and owned-state dictionary. Clicking a row previews that
 * weapon on the model through CheageModelEquip. The fields curShenBingSelect and model_3d are
 * shared between the picker handlers and the model code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// 装备界面装备视图
/// </summary>
public class HKUIRoleInfoView : HKRoleInfoViewBase
{
    /// <summary>
    /// Maps each equipment slot to its slot face. It stays empty until the first RefershData runs
    /// InstallEquips, and that emptiness is the check for whether setup has happened.
    /// </summary>
    public Dictionary<HKItemDefine.装备部位, HKItemFace> equips = new Dictionary<HKItemDefine.装备部位, HKItemFace>();

    public HKBasePropertyUI basePropertyUI;

    public HKItemFace maozi;
    public HKItemFace erhuan;
    public HKItemFace xiongjia;
    public HKItemFace xianglian;
    public HKItemFace hutui;
    public HKItemFace jiezhizuo;
    public HKItemFace hushou;
    public HKItemFace jiezhiyou;
    public HKItemFace xiezi;
    public HKItemFace wuqi;

    public UIButton suitBtn;

    public UIButton b_shenBingBtn;

    public UISprite s_BtnBG;

    //筛选按钮 神兵
    public UIButton b_shenBingBtn_has;

    public UILabel l_BtnNameHas;

    public UIButton b_shenBingBtn_all;

    public UILabel l_BtnNameAll;

    public UIButton b_CloseShenBingContent;

    public GameObject g_ShenBingContent;

    public GameObject g_ShenBingItem;

    public UIGrid g_ShenBingGrid;

    public GameCoreLib.HKUINativeComponent modelNativeComponent;

    /// <summary>
    /// Set only by ShutShengBingBtnState, with the same value that InitShenBingContent receives as
    /// _type.
    /// </summary>
    private int ShenBingBtnState = 0; // 0选择Buyi 1 选择已经拥有的

    public GameObject m_rightObject;

    private void Awake()
    {
        //意思不让用跳转台
        b_shenBingBtn.gameObject.SetActive(false);

    }

    //装备装备头像框
    private void InstallEquips()
    {
        // Dictionary.Add throws on a duplicate key, so this method must run only once. RefershData
        // guards it by calling it only while equips is empty.
        equips.Add(HKItemDefine.装备部位.头盔, maozi);
        equips.Add(HKItemDefine.装备部位.耳环, erhuan);
        equips.Add(HKItemDefine.装备部位.胸甲, xiongjia);
        equips.Add(HKItemDefine.装备部位.项链, xianglian);
        equips.Add(HKItemDefine.装备部位.腿甲, hutui);
        equips.Add(HKItemDefine.装备部位.左戒, jiezhizuo);
        equips.Add(HKItemDefine.装备部位.手套, hushou);
        equips.Add(HKItemDefine.装备部位.右戒, jiezhiyou);
        equips.Add(HKItemDefine.装备部位.鞋子, xiezi);
        equips.Add(HKItemDefine.装备部位.武器, wuqi);
        foreach (var equip in equips)
        {
            // Every slot shares clickEquip and is first set with 0 for its slot; RefershData later
            // sets the real item.
            equip.Value.onItemClick = clickEquip;
            equip.Value.SetData(0, equip.Key);
        }

        EventDelegate.Add(suitBtn.onClick, OnBtnClick);
        //神兵的装备
        EventDelegate.Add(b_shenBingBtn.onClick, OnBtnClick);
        EventDelegate.Add(b_CloseShenBingContent.onClick, OnBtnClick);
        EventDelegate.Add( b_shenBingBtn_has.onClick, OnBtnClick);
        EventDelegate.Add(b_shenBingBtn_all.onClick, OnBtnClick);
    }

    private void OnBtnClick()
    {
        // NGUI sets UIButton.current to the button whose onClick is firing, which is how this one
        // shared handler tells apart the five buttons registered in InstallEquips.
        UIButton currenBtn = UIButton.current;
        if (currenBtn == suitBtn)
        {
            var window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKMakeSuitWindow>(HKUIDefine.WindowType.MakeSuitWindow);
            if (window != null)
            {
                window.IsHoldOn = true;
            }
        }
        else
        {
            if (currenBtn == b_shenBingBtn)
            {
            }
            else if (currenBtn == b_CloseShenBingContent)
            {
                g_ShenBingContent.SetActive(false);
                // Closing the picker drops any previewed weapon by redressing the model from the
                // hero's actual equipment. RefershSortOrder follows, as it does after every model
                // change in this class.
                HKClothManager.ChangeCloth(model_3d,
                    HKSingletonMonoBehaviour <HKRoleItemManager>.GetInstance().getAllViewBodyEquip(true).ToArray(),
                    HKSingletonMonoBehaviour <HKSpriteManager>.GetInstance().Hero.Data);

                modelNativeComponent.RefershSortOrder();
            }
            else if (currenBtn == b_shenBingBtn_has)
            {
                // The owned tab passes 1 and the All tab passes 0.
                InitShenBingContent(1);
            }
            else if (currenBtn == b_shenBingBtn_all)
            {
                InitShenBingContent(0);
            }
        }
    }

    /// <summary>
    /// Shows the picker for a tab (_type 0 for all weapons, 1 for owned ones) and fills one row per
    /// shop list entry. Rows are pooled as grid children: clones of g_ShenBingItem are added until
    /// the child count reaches the list length, and existing rows are reused on later calls. This
    /// method never destroys rows.
    /// </summary>
    public void InitShenBingContent(int _type = 0)
    {
        ShutShengBingBtnState(_type);
        g_ShenBingContent.SetActive(true);

        while (g_ShenBingGrid.transform.childCount <
               HKSingletonInst <HKUIRoleInfoViewData>.GetInstance().GetShenBingShopList().Count)
        {
            var newThis = GameObject.Instantiate(g_ShenBingItem);
            newThis.transform.parent = g_ShenBingGrid.transform;
            newThis.transform.localPosition = Vector3.zero;
            newThis.transform.localScale = Vector3.one;
            newThis.gameObject.SetActive(true);

            HKDebug.Log(string.Format("g_Items add++ , _idAndNums count is {0}",
                HKSingletonInst <HKUIRoleInfoViewData>.GetInstance().GetShenBingShopList().Count), "g", "HKDEBUG");
        } //一共需要多少个

        // mIndex pairs the n-th grid child with the n-th shop entry, so child order must match
        // list order.
        var mIndex = 0;
            g_ShenBingGrid.GetChildList(1).ForEach(s =>
            {
                // A row that lacks HKUIShenBingShopItem gets one added, so the same lookup serves
                // fresh clones and reused rows.
                var wd = s.gameObject.GetComponent<HKUIShenBingShopItem>() == null
                    ? s.gameObject.AddComponent<HKUIShenBingShopItem>()
                    : s.gameObject.GetComponent<HKUIShenBingShopItem>();
                var shop = HKSingletonInst<HKUIRoleInfoViewData>.GetInstance().GetShenBingShopList()[mIndex];
                    var item= DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(shop.item_id);
                HKIconManager.SetImage(wd.s_Icon, HKAtlasDefine.ITEM_ICON_N, item.icon);
                wd.ShopId = shop.id;
                wd.Itemid = shop.item_id;
                wd.gameObject.SetActive(true);
                // An owned weapon on the All tab shows Tip3 in green and hides the equip button.
                // On the owned tab it shows the equip button, with Tip2 in red when its stored
                // state is 1 and Tip1 in green otherwise. An unowned weapon shows Tip4 on the All
                // tab, and its row is hidden on the owned tab. For example, a shop id stored with
                // state 0 on the owned tab gets Tip1 in green.
                if (HKSingletonInst<HKUIRoleInfoViewData>.GetInstance().
                    ShenBingHasList.ContainsKey(shop.id))
                {
                    if (_type == 0)
                    {
                        wd.l_EquipState.text = HKI18NDefine.Deity_Weapon_Tip3.ToGreenColor();
                        wd.b_IsEquip.gameObject.SetActive(false);
                    }
                    else
                    {
                        wd.b_IsEquip.gameObject.SetActive(true);
                        if (HKSingletonInst<HKUIRoleInfoViewData>.GetInstance().
                                GetShenBingHasVaule(shop.id) == 1)
                        {
                            wd.l_EquipState.text = HKI18NDefine.Deity_Weapon_Tip2.ToRedColor();
                        }
                        else
                        {
                            wd.l_EquipState.text = HKI18NDefine.Deity_Weapon_Tip1.ToGreenColor();
                        }
                    }

                }
                else
                {
                    if (_type == 0)
                    {
                        wd.l_EquipState.text = HKI18NDefine.Deity_Weapon_Tip4;
                        wd.b_IsEquip.gameObject.SetActive(false);
                        wd.gameObject.SetActive(true);
                    }
                    else
                    {
                        wd.gameObject.SetActive(false);
                    }
                }
                mIndex ++;
            });
        
        // Lays the grid out again after rows were added, shown or hidden.
        g_ShenBingGrid.Reposition();
    }

    //信息切换
    private void ShutShengBingBtnState(int _type)
    {
        // Moves the shared highlight sprite under the chosen tab button and recolours the labels:
        // white for the chosen tab, blue for the other. Any nonzero _type picks the owned tab.
        ShenBingBtnState = _type;
        if (ShenBingBtnState == 0)
        {
            s_BtnBG.transform.parent = b_shenBingBtn_all.transform;
            s_BtnBG.transform.localPosition = Vector3.zero;
            l_BtnNameHas.text = HKI18NDefine.Translate_16.ToBlueColor();
            l_BtnNameAll.text = "All".ToWhiteColor();
        }
        else
        {
            s_BtnBG.transform.parent = b_shenBingBtn_has.transform;
            s_BtnBG.transform.localPosition = Vector3.zero;
            l_BtnNameHas.text = HKI18NDefine.Translate_16.ToWhiteColor();
            l_BtnNameAll.text = "All".ToBlueColor();
        }
    }

    /// <summary>
    /// The picker row whose s_Select highlight is on. It is null until the first selection, and
    /// CheageModelEquip reads its ShopId.
    /// </summary>
    private HKUIShenBingShopItem curShenBingSelect;

    /// <summary>
    /// Moves the selection highlight to _item without touching the model. _item must be non-null,
    /// because its highlight is shown unconditionally.
    /// </summary>
    public void SetCurShenBingSelect(HKUIShenBingShopItem _item)
    {
        if (curShenBingSelect != null)
        {
            curShenBingSelect.s_Select.gameObject.SetActive(false);
        }

        curShenBingSelect = _item;
        curShenBingSelect.s_Select.gameObject.SetActive(true);
    }

    /// <summary>
    /// Does the same highlight swap as SetCurShenBingSelect, then previews the clicked row's weapon
    /// on the model. go must carry an HKUIShenBingShopItem.
    /// </summary>
    public void OnShenBingShopClick(GameObject go)
    {
        if (curShenBingSelect != null)
        {
            curShenBingSelect.s_Select.gameObject.SetActive(false);
        }

        curShenBingSelect = go.GetComponent<HKUIShenBingShopItem>();
        curShenBingSelect.s_Select.gameObject.SetActive(true);
        CheageModelEquip();
    }

    //模拟切换装备
    private void CheageModelEquip(bool _isServer = false)
    {
        // Looks up the selected row's shop entry; an item_id of 0 or less leaves the model
        // unchanged. In preview mode (_isServer false) the shop item goes on the model. In server
        // mode the stored state decides: 0 redresses with item 0, and any other value, including
        // -1 for an unknown id, shows the shop item. For example, a ShopId stored as 0 gives
        // ChangeCloth(..., 0), while an absent ShopId returns -1 and shows its item.
        var shop= DataBaseManager <HKtable_shopManager,table_shop>.GetInstance().GetDataInfo(curShenBingSelect.ShopId);
        if (shop.item_id > 0)
        {
            if (!_isServer)
            {
                HKClothManager.ChangeCloth(model_3d,
                    HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getAllViewBodyEquip(true).ToArray(),
                    (HKSpriteDefine.HKPlayerState) HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data
                        .occupation,
                    shop.item_id);

                modelNativeComponent.RefershSortOrder();
            }
            else
            {
                int curVaule = HKSingletonInst <HKUIRoleInfoViewData>.GetInstance().GetShenBingHasVaule(curShenBingSelect.ShopId);
                if (curVaule == 0)
                {
                    HKClothManager.ChangeCloth(model_3d,
                        HKSingletonMonoBehaviour <HKRoleItemManager>.GetInstance().getAllViewBodyEquip(true).ToArray(),
                        (HKSpriteDefine.HKPlayerState)HKSingletonMonoBehaviour <HKSpriteManager>.GetInstance().Hero.Data.occupation,
                        0);

                    modelNativeComponent.RefershSortOrder();
                }
                else
                {
                    HKClothManager.ChangeCloth(model_3d,
                        HKSingletonMonoBehaviour <HKRoleItemManager>.GetInstance().getAllViewBodyEquip(true).ToArray(),
                        (HKSpriteDefine.HKPlayerState)HKSingletonMonoBehaviour <HKSpriteManager>.GetInstance().Hero.Data.occupation,
                        shop.item_id);

                    modelNativeComponent.RefershSortOrder();
                }
            }
        }
    }

    //关闭选择项
    public void ShutSelectShenBingItem()
    {
        // Relabels every picker row: the row whose item id equals the hero's DeityWeapon and is
        // positive gets Tip2 in red, and all others get Tip1 in green. Unlike InitShenBingContent,
        // this ignores the tab and ShenBingHasList.
        g_ShenBingGrid.GetChildList(1).ForEach(s =>
        {
            var wd = s.gameObject.GetComponent<HKUIShenBingShopItem>() == null
                ? s.gameObject.AddComponent<HKUIShenBingShopItem>()
                : s.gameObject.GetComponent<HKUIShenBingShopItem>();
            if(wd.Itemid== HKSingletonMonoBehaviour <HKSpriteManager>.GetInstance().Hero.Data.DeityWeapon&& wd.Itemid>0)
            {
                wd.l_EquipState.text = HKI18NDefine.Deity_Weapon_Tip2.ToRedColor();
            }
            else
            {
                wd.l_EquipState.text = HKI18NDefine.Deity_Weapon_Tip1.ToGreenColor();
            }
            
        });
        // With a row selected, the model is redressed in server mode so it follows the stored
        // state rather than the preview.
        if (curShenBingSelect != null)
        {
            CheageModelEquip(true);
        }
    }

    public override void RefershData()
    {
        basePropertyUI.RefreshShow();
        m_rightObject.gameObject.SetActive(true);

        // Slots and handlers are installed on the first refresh only; later calls just reload slot
        // contents.
        if (equips.Count == 0)
        {
            InstallEquips();
        }

        // The keys are copied to a list and indexed. Each slot face gets the item that the role
        // item manager holds for that slot.
        List <HKItemDefine.装备部位>itemDefines= equips.Keys.ToList<HKItemDefine.装备部位>();
        for (int i = 0; i < itemDefines.Count; i++)
        {
            var item = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetBodyItemByPosition(itemDefines[i]);
            var showItem = equips[itemDefines[i]];
            showItem.SetData(item, itemDefines[i]);
        }

        // The model work runs in a coroutine, so it happens on a later frame rather than inside
        // this call.
        StartCoroutine("DelayUpdateCloth");
        
    }

    private IEnumerator DelayUpdateCloth()
    {
        // Waits one frame before touching the model.
        yield return 0;

        // The model is loaded lazily on the first refresh, and later refreshes reuse model_3d.
        if (model_3d == null)
        {
            GetAvatar();
        }
    
        // Applies wings, then equipment, then equipment effects. The Siut state then plays if the
        // model has an Animator.
        HKPlayerL.WingShowOrHide(model_3d.transform, HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.WingData, true, true);

        HKClothManager.ChangeCloth(model_3d, HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getAllViewBodyEquip(true).ToArray(), HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data);

        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.RefershEquipmentFX(model_3d);

        if (model_3d.GetComponent<Animator>() != null)
        {
            model_3d.GetComponent<Animator>().Play("STATE_OTHER.Siut");
        }

        modelNativeComponent.RefershSortOrder();
    }

    public void GetAvatar()
    {
        // The default model scale is 220, raised to 240 when the hero's occupation is 100.
        float scale = 220;
        if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation == 100)
        {
            scale = 240;
        }
        string avater = HKSpriteManager.GetAvatarNameByOcc((HKSpriteDefine.HKPlayerState)HKSingletonMonoBehaviour <HKSpriteManager>.GetInstance().Hero.Data.occupation);
        // The avatar path is derived from the occupation. A null load skips the native-model setup
        // and the animator assignment.
        model_3d = HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByFullPath(avater);
        if (model_3d != null && modelNativeComponent != null)
        {
            // Hands the model to the native component with a callback that destroys the object it
            // is given. The model is placed at local position (0, -270, 2000), turned 180 degrees
            // about Y, with drag enabled.
            modelNativeComponent.SetNativeModel(model_3d, GameCoreLib.NativeModelType.RoleModel, (_o =>
            {
                GameObject.Destroy(_o);
            }))
            .SetLocalScale(scale)
            .SetLocalPos(0, -270, 2000)
            .SetLocalEulerAngles(0, 180, 0)
            .SetDrag(true);

            // The controller is assigned only when the model has an Animator.
            RuntimeAnimatorController anim = HKSingletonMonoBehaviour<HKAniControllerManager>.GetInstance().GetActOrMainCityControllerByOcc(true) as RuntimeAnimatorController;

            Animator animator = model_3d.GetComponent<Animator>();
            if (animator != null)
            {
                animator.runtimeAnimatorController = anim;
            }
        }
    }

    /// <summary>
    /// Loaded by GetAvatar and shared by DelayUpdateCloth, the picker preview and the close
    /// handler.
    /// </summary>
    private GameObject model_3d;

    public void clickEquip(HKItemFace _equipView)
    {
        // The sound plays before the guard, so clicking an empty slot still makes a sound.
        HKAudio.Play("Sound_UI_Window_FlyIn", 1);

        if (null == _equipView || _equipView.itemData == null)
        {
            return;
        }

        // Only a slot that holds an item reaches this point; the tips window opens and receives
        // that item.
        HKEquipItemTipsWindow equipTips = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKEquipItemTipsWindow>(HKUIDefine.WindowType.EquipItemTipsWindow);
        equipTips.setItemData(_equipView.itemData, true);
    }
}
