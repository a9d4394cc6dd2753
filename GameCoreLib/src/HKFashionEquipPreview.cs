/*
 * Shows the hero's 3D model in a preview panel, dressed in the equipment held in equipList, and
 * re-dresses it when fashion items are chosen. init picks one of three models by the hero's player
 * state and activates only that one. It then builds the starting list and dresses the model at
 * once. Fashion toggle events go through InstallEquipAndRefreshAvatar, which rebuilds equipList
 * from the chosen fashion weapon, coat and wing plus normalBodyEquipList. RefreshAvatar then
 * schedules UpdateCloth after a short delay. UpdateCloth uses model_3d and equipList, which only
 * init sets first, so init has to run before any refresh.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GameCore;

public class HKFashionEquipPreview : MonoBehaviour
{
    public UIButton resetBtn;
    public EquipWindow3DModelTextureListener modelMoveListener;
    public Camera HeroCamera;

    public GameObject hero_model_1;
    public GameObject hero_model_2;
    public GameObject hero_model_3;
    /// <summary>
    /// Model chosen by init; all clothing, effect, animation and wing calls target it, and
    /// modelMoveListener is handed the same object.
    /// </summary>
    GameObject model_3d;
    /// <summary>
    /// While true, OnFashionToggleChange returns at once; it starts out true.
    /// </summary>
    public bool toggleEventDisable = true;


    /// <summary>
    /// Chosen fashion items; a non-null one goes into the equipment list ahead of the body
    /// equipment, while a null one makes InstallEquipAndRefreshAvatar look at the hero's own item
    /// for that slot instead.
    /// </summary>
    private table_item_model fashionWeapon;
    private UIToggle weaponToggle = null;
    private table_item_model fashionCoat;
    private UIToggle coatToggle = null;
    private table_item_model fashionWing;
    private UIToggle wingToggle = null;

    /// <summary>
    /// Eleven slot values, filled once in Awake in this order.
    /// </summary>
    private List<HKItemDefine.装备部位> equipKeyList;
    /// <summary>
    /// 普通装备列表
    /// </summary>
    private List<table_item_model> normalBodyEquipList;
    /// <summary>
    /// List last given to HKClothManager.ChangeCloth; it is replaced by a fresh copy on each
    /// rebuild, so a delayed update that is still waiting reads the newest list.
    /// </summary>
    private List<table_item_model> equipList;
    void Awake()
    {
        equipKeyList = new List<HKItemDefine.装备部位>();
        equipKeyList.Add(HKItemDefine.装备部位.武器);
        equipKeyList.Add(HKItemDefine.装备部位.胸甲);
        equipKeyList.Add(HKItemDefine.装备部位.鞋子);
        equipKeyList.Add(HKItemDefine.装备部位.腿甲);
        equipKeyList.Add(HKItemDefine.装备部位.手套);
        equipKeyList.Add(HKItemDefine.装备部位.头盔);
        equipKeyList.Add(HKItemDefine.装备部位.项链);
        equipKeyList.Add(HKItemDefine.装备部位.左戒);
        equipKeyList.Add(HKItemDefine.装备部位.时装武器);
        equipKeyList.Add(HKItemDefine.装备部位.时装外套);
        equipKeyList.Add(HKItemDefine.装备部位.翅膀);
        // The reset button runs ResetAvatar on click.
        EventDelegate.Add(this.resetBtn.onClick, new EventDelegate.Callback(ResetAvatar));

        Camera camera2D = HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetCameraByLayer("UI");
        if (camera2D != null)
        {
            // The hero camera's size ends up multiplied by the UI camera's size: with UI size 1.5
            // and hero size 2, scale is 0.5 and the hero size becomes 2 + 2 × 0.5 = 3.
            float scale = camera2D.orthographicSize - 1;
            this.HeroCamera.orthographicSize += this.HeroCamera.orthographicSize * scale;
        }
    }

    public void init()
    {
        // Assassin uses hero_model_2, MoWu uses hero_model_3, and any other state uses
        // hero_model_1.
        if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.playerState == HKSpriteDefine.HKPlayerState.Assassin)
        {
            this.model_3d = this.hero_model_2;
        }
        else if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.playerState == HKSpriteDefine.HKPlayerState.MoWu)
        {
            this.model_3d = this.hero_model_3;
        }
        else
        {
            this.model_3d = this.hero_model_1;
        }
        this.modelMoveListener.model_3d = this.model_3d;

        // The two models that were not chosen are hidden, so only model_3d is shown.
        if (this.hero_model_1 != this.model_3d && this.hero_model_1.gameObject.activeSelf)
        {
            this.hero_model_1.gameObject.SetActive(false);
        }
        if (this.hero_model_2 != this.model_3d && this.hero_model_2.gameObject.activeSelf)
        {
            this.hero_model_2.gameObject.SetActive(false);
        }
        if (this.hero_model_3 != this.model_3d && this.hero_model_3.gameObject.activeSelf)
        {
            this.hero_model_3.gameObject.SetActive(false);
        }
        if (this.model_3d != null && this.model_3d.activeSelf == false)
        {
            this.model_3d.gameObject.SetActive(true);
        }
        //改变模型图层
        this.model_3d.layer = LayerMask.NameToLayer("UI3DModel");

        // ReplaceFashionEquip may swap the list's contents through the ref parameter before it is
        // copied into equipList.
        var newEquipList = GetAllBudyEquipsAndInstallNormalEquip(true);
        DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().ReplaceFashionEquip(ref newEquipList);

        this.equipList = new List<table_item_model>(newEquipList);

        // Unlike RefreshAvatar, this dresses the model at once. A pending delayed update is
        // stopped first, so ChangeCloth does not run a second time. While the object is inactive,
        // nothing is applied here.
        if (gameObject.activeInHierarchy)
        {
            StopCoroutine("DelayUpdateCloth");
            UpdateCloth();
        }
    }
    /// <summary>
    /// Creates normalBodyEquipList on first use and empties it on every call, then returns a new
    /// list for init to pass on to ReplaceFashionEquip.
    /// </summary>
    private List<table_item_model> GetAllBudyEquipsAndInstallNormalEquip(bool isInit)
    {
        List<table_item_model> list = new List<table_item_model>();
        if (null == normalBodyEquipList)
        {
            normalBodyEquipList = new List<table_item_model>();
        }
        HKHeroL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
            normalBodyEquipList.Clear();
        return list;
    }

    public void ResetAvatar()
    {
        // Switches each fashion toggle that exists and is on back off.
        if (this.weaponToggle != null && this.weaponToggle.value)
            this.weaponToggle.value = false;
        if (this.coatToggle != null && this.coatToggle.value)
            this.coatToggle.value = false;
        if (this.wingToggle != null && this.wingToggle.value)
            this.wingToggle.value = false;
    }
    /// <summary>
    /// 时装 toggle 切换 监听事件
    /// </summary>
    /// <param name="_item"></param>
    public void OnFashionToggleChange(HKShopItem _item)
    {
        // Ignored while toggleEventDisable is true, and for items whose model is missing or whose
        // kind is not 18. Any other item rebuilds the list and refreshes the model.
        if (this.toggleEventDisable)
        {
            return;
        }
        UIToggle toggle = UIToggle.current;

        table_item_model modle = _item.currModel.itemDataBase;
        if (modle == null || modle.kind != 18)
        {
            return;
        }
        HKHeroL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;

        this.InstallEquipAndRefreshAvatar();
    }

    /// <summary>
    /// 穿上装备并刷新模型
    /// </summary>
    private void InstallEquipAndRefreshAvatar()
    {
        HKHeroL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        // Built in slot order: weapon, coat, wing, then body equipment. For the wing, when none is
        // chosen, the hero's own FashionWing item model is used.
        List<table_item_model> equipList = new List<table_item_model>();

        // 武器穿上时装
        if (this.fashionWeapon == null)
        {
            if (hero.FashionWeapon != null)
            {
            }
        }
        else {
            equipList.Add(this.fashionWeapon);
        }

        // 外套穿上时装
        if (this.fashionCoat == null)
        {
            if (hero.FashionCoat != null)
            {
            }
        }
        else {
            equipList.Add(this.fashionCoat);
        }

        // 翅膀穿上时装
        if (this.fashionWing == null)
        {
            // 穿上时装翅膀
            if (hero.FashionWing != null)
            {
                equipList.Add(hero.FashionWing.itemModel);
            }
        }
        else {
            equipList.Add(this.fashionWing);
        }

        // 穿上本体装备
        equipList.AddRange(this.normalBodyEquipList);

        // 将装备列表替换为时装
        DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().ReplaceFashionEquip(ref equipList);

        this.equipList = new List<table_item_model>(equipList);

        // 刷新外观
        this.RefreshAvatar();
    }

    /// <summary>
    /// Each call restarts the 0.2 s wait, so several quick changes end in a single UpdateCloth
    /// after the last one. Stopping by name only stops coroutines started by name, which is why
    /// both calls use the string. Nothing happens while the object is inactive.
    /// </summary>
    public void RefreshAvatar()
    {
        if (gameObject.activeInHierarchy)
        {
            StopCoroutine("DelayUpdateCloth");
            StartCoroutine("DelayUpdateCloth");
        }
    }
    IEnumerator DelayUpdateCloth()
    {
        yield return new WaitForSeconds(0.2F);
        UpdateCloth();
    }
    /**
         * 刷新特效和翅膀
         * */
    private void UpdateCloth()
    {
        // Applies equipList to model_3d with the hero's data. The suit animation is skipped while
        // equipment is being put on automatically.
        HKClothManager.ChangeCloth(this.model_3d, this.equipList.ToArray(), HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data);
        if (!HKApplicationDefine.autoPutOnEquip.isAutoPutOnIng)
        {
            this.playChangeEquipAction();
        }

        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.RefershEquipmentFX(this.model_3d, null);
        // Hides the wings first; they are shown again when a fashion wing is chosen, or when none
        // is chosen and the hero has a fashion wing of its own.
        HKPlayerL.WingShowOrHide(this.model_3d.transform, null,false, true);

        if (this.fashionWing == null)
        {
            if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.FashionWing == null)
            {
            }
            else
            {
                HKPlayerL.WingShowOrHide(this.model_3d.transform, HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.WingData, true, true);
            }
        }
        else
        {
            HKPlayerL.WingShowOrHide(this.model_3d.transform, HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.WingData, true, true);
        }
    }

    /// <summary>
    /// Plays the STATE_OTHER.Siut state, given as a layer.state path, and only when the model has
    /// an Animator.
    /// </summary>
    public void playChangeEquipAction() {
		if(this.model_3d.GetComponent<Animator>() != null)
			this.model_3d.GetComponent<Animator> ().Play ("STATE_OTHER.Siut");
    }
}
