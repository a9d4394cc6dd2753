/*
 * Drives the character equipment screen: ten slot views are keyed by equipment position, filled
 * with the items the role item manager reports as worn, and shown beside a 3D avatar of the hero.
 * Opening the window runs init, which refreshes the avatar and, through it, every slot. While the
 * window listens, global put-on/off events and treasure-change events repeat those refreshes.
 * Clicking a slot moves one shared highlight object onto it and, if something is worn there, opens
 * the item tips window.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using GameCoreLib;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.EquipWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKEquipWindow : HKItemUpdateOrDelWindow, HKGuideCommpant
{
    public HKUIDefine.WindowType parent_window;
    public GameObject selectGo;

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
    public GameObject equipPanel;
    public UIButton suitBtn;
    public UIButton autoEquipBtn;
    public HKUIButton showGatherEquipBtn;

    private GameObject model_3d;
    private HKUIAvatarComponent avatarComp;
    /// <summary>
    /// The slot view the highlight currently marks; null when nothing is selected, so the next
    /// click on any slot shows and moves the highlight again.
    /// </summary>
    private HKItemFace currequipView;

    /// <summary>
    /// Maps each equipment position key to its slot view; filled once in Awake and only read
    /// afterwards, so the refresh and click paths rely on Awake having run.
    /// </summary>
    public Dictionary<HKItemDefine.装备部位, HKItemFace> equips = new Dictionary<HKItemDefine.装备部位, HKItemFace>();

    void Awake()
    {
        // Dictionary.Add throws on a repeated key, so each position can appear once; these ten
        // entries decide which slots RefreshEquips visits.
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
        foreach (KeyValuePair<HKItemDefine.装备部位, HKItemFace> _pair in equips)
        {
            // Each slot starts with item data 0 for its own position and routes its clicks to
            // clickEquip before OnOpen loads any worn items.
            _pair.Value.SetData(0, _pair.Key);
            _pair.Value.onItemClick = clickEquip;
        }
        EventDelegate.Add(suitBtn.onClick, OnBtnClick);
        EventDelegate.Add(autoEquipBtn.onClick, autoEquip);
        // This button opens the gather-equipment window directly instead of going through
        // OnBtnClick.
        showGatherEquipBtn.HKClickEvent = new EventDelegate(delegate
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.GatherEquipWindow);
        });
        showGatherEquipBtn.SetTitle(HKI18NDefine.Gather_equip_win_title);
        // The highlight stays hidden until the first slot click.
        selectGo.SetActive(false);
        HKDebug.Log("初始化装备界面!!!!!");
    }

    private void Start()
    {
        //向引导管理类登记（当前脚本gameobject对象，gameobject的路径，訂閱這個窗口的引導事件）
        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, gameObject, GetType().FullName);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        // Slots and avatar are refreshed on every open, not only the first, so changes made while
        // the window was closed show up.
        init();
    }

    protected override void RegisterEvent()
    {
        base.RegisterEvent();
        // Putting equipment on or off changes the avatar's look, so the full avatar refresh runs;
        // a treasure change only refreshes the slot views and their marks.
        OnEvent(HKDispatcherEventDefine.Global_Equip_Put_On_Off_Event, delegate(object obj)
        {
            RefreshAvatar();
        });
        OnEvent(HKDispatcherEventDefine.Treasure_Change_Event, delegate(object obj)
        {
            RefreshEquips();
        });
    }

    public override void OnClose()
    {
        base.OnClose();
        // Clearing the selection means a reopened window shows no highlight and the first click
        // activates it again.
        currequipView = null;
        selectGo.SetActive(false);
    }

    public void RefreshAvatar()
    {
        // Slots are refreshed first; the avatar step is skipped when no avatar component exists
        // for the model holder, but the slots still update.
        RefreshEquips();

        avatarComp = HKUIAvatarComponent.GetAvatarComponent(defaultNativeModelComponent);
        if (avatarComp != null)
        {
            // Scale and position are fixed values; the model is built from the hero data, the
            // visible worn equipment and the total inlaid gem level.
            avatarComp.SetNative(defaultNativeModelComponent).SetModelScale(220).SetModelPos(0, -273, 3000).Show(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data, HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getAllViewBodyEquip(),HKSingletonMonoBehaviour<HKEquipPositionDataManager>.GetInstance().GetTotalInlayGemLv());
        }
    }

    public void RefreshEquips()
    {
        HKItemDataL _item;
        HKItemFace _face;
        // The keys are copied to a list and visited by index; every position is asked for again on
        // each refresh, so a slot is always overwritten with the manager's current answer for it.
        List<HKItemDefine.装备部位> _locktalList = equips.Keys.ToList();
        for (int i = 0; i < _locktalList.Count; i++)
        {
            _item = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetBodyItemByPosition(_locktalList[i]);
            _face = equips[_locktalList[i]];
            _face.SetData(_item, _locktalList[i]);
            //红点
            _face.SetMarkState(HKSingletonMonoBehaviour<HKEquipPositionDataManager>.GetInstance().GetEquipPosition(_locktalList[i]).Can_Up());
        }
    }

    public void init()
    {
        // RefreshShow and CheckTip are empty, so opening comes down to the avatar and slot
        // refresh.
        RefreshAvatar();
        RefreshShow();
        CheckTip();
    }

    public void RefreshShow()
    {

    }
    public void clickEquip(HKItemFace _equipView)
    {
        // The sound plays before the null check, so a null argument still produces it.
        HKAudio.Play("菜单中页签选择");
        HKItemDataL _item = null;
        if (_equipView == null)
        {
            return;
        }
        // Repeated clicks on the same slot leave the highlight in place; a new slot gets the
        // highlight reparented under its parent and set to its local position, so it sits on that
        // slot.
        if (currequipView != _equipView)
        {
            currequipView = _equipView;
            selectGo.SetActive(true);
            selectGo.transform.parent = currequipView.transform.parent;
            selectGo.transform.localPosition = _equipView.transform.localPosition;
        }
        // The worn item is read again from the manager by the slot's position; an empty slot is
        // only highlighted, and no tips window opens.
        _item = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetBodyItemByPosition(_equipView.equip_pos);
        if (_item != null)
        {
            HKEquipItemTipsWindow _window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKEquipItemTipsWindow>(HKUIDefine.WindowType.EquipItemTipsWindow);
            _window.setItemData(_item, true);
        }
    }

    /// <summary>
    /// Asks for confirmation first; only a positive answer sends the position-update request with
    /// the item's model id and hides the highlight, while currequipView keeps its value.
    /// </summary>
    public void tuo(HKItemDataL datal)
    {
        HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow(delegate(bool i, object r)
        {
            if (i)
            {
                HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().reqUpdatePostion(datal.itemModelId);
                selectGo.SetActive(false);
            }
        }, "是否卸下此物品");
    }

    /// <summary>
    /// Unlike tuo, this also forgets the selected slot, so the next click on any slot shows the
    /// highlight again.
    /// </summary>
    public void HideSelectSp()
    {
        currequipView = null;
        selectGo.SetActive(false);
    }

    void OnBtnClick()
    {
        // The shared handler tells buttons apart by UIButton.current; a click from any other
        // button has no effect.
        var _batton = UIButton.current;
        if (_batton == suitBtn)
        {
            var window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKMakeSuitWindow>(HKUIDefine.WindowType.MakeSuitWindow);
            window.IsHoldOn = true;
        }
    }

    public void autoEquip()
    {
        // When the auto-equip module is not open, the click does nothing: no request and no state
        // change.
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.AutoEquip))
        {
            return;
        }
        HKRequestManager.getInstance().reqAutoPutOnEquip();
        HKDebug.Log("一键装备!!");
        // After the request is sent, the hero's current power is stored as beforePower,
        // isAutoPutOnIng is raised in the shared autoPutOnEquip state, and the role manager's
        // betterEquipDict is emptied.
        HKApplicationDefine.autoPutOnEquip.beforePower = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.power;
        HKApplicationDefine.autoPutOnEquip.isAutoPutOnIng = true;
        HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().betterEquipDict.Clear();
    }

    public void CheckTip()
    {
    }

    #region 引導
    #region 引導訂獜事件
    /// <summary>
    /// 引導流程訂獜事件
    /// </summary>
    /// <param name="_baseData">引導基類，基他引導類型請使用子類</param>
    public void GuideProgress(HKGuideBaseData _baseData)
    {
    }
    /// <summary>
    /// 結束引導，清除變態
    /// </summary>
    public void GuideClear()
    {
    }
    #endregion
    #endregion
}
