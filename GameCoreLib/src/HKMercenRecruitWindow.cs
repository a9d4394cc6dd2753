/*
 * Hosts the recruit screen. It contains three chests (gold, diamond, VIP), a currency bar, an
 * auto-scrolling strip of featured rewards, and the sub-panels that open chests, show draw
 * results, and display mercenaries or pieces. OnOpen hides every sub-panel, restores the chest
 * area, and schedules the open sound and the strip build on timers that OnClose cancels. Draw
 * results arrive through OnOpenDestinyBack, which picks the single or ten result panel by list
 * size. Each result or box panel calls OnOpenUIClose when it closes, which restores the chest
 * area. Update scrolls the strip every frame unless it is being pressed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;

using XLua;


[GameCoreLib.HKUITypeDefine(WindowType = HKUIDefine.WindowType.MercenRecruitWindow, LayerType = GameCoreLib.WindowLayerType.ModalWindow)]
[Hotfix]
public class HKMercenRecruitWindow : HKUIWindowBase, HKGuideCommpant
{
    public UIButton backBtn;
    public UIButton btnBox;

    public HKMercenRecruitDetail detail;

    public HKMercenRecruitItemDetail itemOneDetail;
    public HKMercenRecruitTenDetail itemTenDetail;

    public HKDestinyChestOpenUI chestOpenUI;
    public GameObject chestContainer;

    public HKMercenBoxOpenUI boxOpenUI;

    public HKDestinyShowUI showUI;
    public HKMercenPieceDetail pieceDetail;

    public HKTreaSureManager treasureManager;
    public HKMercenChestItem chest_gold;
    public HKMercenChestItem chest_diamond;
    public HKMercenChestItem chest_vip;

    // 宝箱的WrapContentItem
    public UIWrapContent wrapContent;
    public GameObject wrapItemPrefab;
    private List<HKDestinyItem> wrapItemList;
    public GameObject CoinGo;
    public GameObject DiamondGo;

    public GameObject lockGo;
    public UILabel lockText;

    // 计时
    public vp_Timer.Handle timer1;
    public vp_Timer.Handle timer2;

    // 拖动控制
    UIPanel scroll_panel;
    bool wrapContentPress;

    private void Awake()
    {
        // Each chest gets its lottery type in Awake, before Start or OnOpen touch it.
        chest_gold.type = HKDestinyDefine.lotteryGoldType;
        chest_diamond.type = HKDestinyDefine.lotteryDiamondType;
        chest_vip.type = HKDestinyDefine.lotteryVIPType;

        SetTitle(HKModuleDefine.moduleType.NormalZhaoMu);
    }

    private void Start()
    {
        // The guide manager registers the window under its type's full name, the same value
        // GetInstanceName returns.
        HKGuideManager.GetInstance().Register(this, this.gameObject, GetType().FullName);

        EventDelegate.Add(backBtn.onClick, OnBtnClick);
        EventDelegate.Add(btnBox.onClick, OnBtnClick);

        // All three panels share OnOpenUIClose, so closing any of them re-shows chestContainer and
        // the currency bar.
        boxOpenUI.onUIClose = OnOpenUIClose;

        itemOneDetail.onUIClose = OnOpenUIClose;
        itemTenDetail.onUIClose = OnOpenUIClose;

        // Unlike the ten-draw panel, which shows one currency, the main window shows both gold and
        // diamonds.
        treasureManager.treasureDefineList.Clear();
        treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Gold);
        treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Diamond);
        treasureManager.Refresh();

        // 点击金币菱形打开宝盒
        UIEventListener.Get(CoinGo.gameObject).onClick = OnMaskClick;
        UIEventListener.Get(DiamondGo.gameObject).onClick = OnMaskClick;

    }

    public override void OnOpen()
    {
        chestOpenUI.gameObject.SetActive(false);
        boxOpenUI.gameObject.SetActive(false);
        itemOneDetail.gameObject.SetActive(false);
        itemTenDetail.gameObject.SetActive(false);
        showUI.gameObject.SetActive(false);
        OnOpenUIClose();

        // wrapContent
        wrapContent.gameObject.SetActive(false);

        base.OnOpen();

        // Fresh handles are made on each open so that OnClose can cancel pending callbacks. The
        // sound plays after 0.3 s and the strip is built after 0.8 s.
        timer1 = new vp_Timer.Handle();
        vp_Timer.In(0.3f, delegate
        {
            HKAudio.Play("Sound_UI_Window_Open");
        }, timer1);

        timer2 = new vp_Timer.Handle();
        vp_Timer.In(0.8f, delegate
        {
            SetWrapContentData();
        }, timer2);

        // The lock over the diamond side follows the GodZhaoMu module. When that module is not
        // open, lockGo shows the unlock level formatted into HKI18NDefine.kaiqi.
        DiamondIsOpen(HKModuleDefine.moduleType.GodZhaoMu);
        UpdateChestItem();
        HKRequestManager.getInstance().OpenMercenRecruitWindow();
    }

    public void DiamondIsOpen(HKModuleDefine.moduleType _type)
    {
        table_model_open modelopen = DataBaseManager<HKModuleOpenManager, table_model_open>.GetInstance().GetModuleOpenDataByModuleId(_type);
        bool isopen = HKModuleOpenDataManager.GetInstance().IsOpen(_type);
        if (isopen)
        {
            lockGo.gameObject.SetActive(false);
        }
        else
        {
            lockGo.gameObject.SetActive(true);
            lockText.text = string.Format(HKI18NDefine.kaiqi, modelopen.unlock_level);
        }
    }

    public void OnOpenUIClose()
    {
        chestContainer.SetActive(true);
        treasureManager.gameObject.SetActive(true);
    }

    public override void OnClose()
    {
        base.OnClose();

        // wrapContent        
        if (timer1 != null)
        {
            timer1.Cancel();
        }

        if (timer2 != null)
        {
            timer2.Cancel();
        }

        base.OnClose();
        // This also stops chestOpenUI's timer, so a chest animation started by OnChestOpen does
        // not keep running after the window closes.
        chestOpenUI.timer.Cancel();
        

        HKMercenRedManager.ChangeRedForPackChange();
    }

    void OnBtnClick()
    {
        UIButton button = UIButton.current;
        if (button == backBtn)
        {
            HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.MercenRecruitWindow);
            // Closing the window is followed by a refresh of the parent window.
            HKDestinyDataManager.GetInstance().RefershParentWindow();
        }
        else if (button == btnBox)
        {
            OnBoxOpen();
        }
    }

    private void OnMaskClick(GameObject go)
    {
        if (go == CoinGo)
        {
            chestContainer.SetActive(false);
            treasureManager.gameObject.SetActive(false);
            chestOpenUI.gameObject.SetActive(false);
            boxOpenUI.ShowGold();
        }
        else
        {
            OnBoxOpen();
        }
    }
    /// <summary>
    /// Hides the chest area, currency bar and chest animation before opening boxOpenUI. boxOpenUI's
    /// onUIClose later restores the first two.
    /// </summary>
    public void OnBoxOpen()
    {
        chestContainer.SetActive(false);
        treasureManager.gameObject.SetActive(false);
        chestOpenUI.gameObject.SetActive(false);
        boxOpenUI.Open();
    }

    public int VerifyRecruitPutong(bool isShowTips = false)
    {
        return 3;
    }

    public void RecruitShenSheng()
    {

    }

    // 神圣信物抽取时能否抽取
    public int VerifyRecruitShenSheng(bool isShowTips = false)
    {
        return 3;
    }

    // 添加放宝箱的WrapContent
    public void SetWrapContentData()
    {
        // The strip is built only once per window instance. Because wrapItemList persists across
        // OnOpen calls, later calls only reactivate it.
        if (wrapItemList != null && wrapItemList.Count > 0)
        {
            wrapContent.gameObject.SetActive(true);
            return;
        }

        wrapContent.gameObject.SetActive(true);
        wrapItemList = new List<HKDestinyItem>();

        List<HKMercenAndItemModel> mList = DataBaseManager<HKMercenLotteryManager, table_mercen_lottery>.GetInstance().GetTopShowItem();
        for (int i = 0, max = mList.Count; i < max; i++)
        {
            HKMercenAndItemModel mData = mList[i];

            GameObject newItemGo = GameObject.Instantiate(wrapItemPrefab);

            newItemGo.transform.parent = wrapContent.transform;
            newItemGo.transform.localScale = Vector3.one;
            // Items are spaced along x by itemSize. For example, with itemSize 100 the third item
            // (i = 2) sits at x = 200.
            newItemGo.transform.localPosition = new Vector3(i * wrapContent.itemSize, 0, 0);
            newItemGo.gameObject.SetActive(true);

            HKDestinyItem newItemScript = newItemGo.GetComponent<HKDestinyItem>();
            newItemScript.SetMercenData(mData, 2);
            newItemScript.OnItemClick = OnWrapItemClick;
            
            // Pressing any strip item, or the panel's parent, sets wrapContentPress. Update checks
            // it to pause auto-scroll while the player touches the strip.
            UIEventListener.Get(newItemScript.gameObject).onPress = 
                delegate (GameObject _g, bool isPress)
                {
                    wrapContentPress = isPress;
                };
            wrapItemList.Add(newItemScript);

        }


        // scroll_panel is assigned only here, so Update does nothing until the first strip build.
        scroll_panel = wrapContent.transform.parent.GetComponent<UIPanel>();
        UIEventListener.Get(scroll_panel.transform.parent.gameObject).onPress =
            delegate (GameObject _g, bool isPress)
            {
                wrapContentPress = isPress;
            };
    }

    // 点击事件添加
    private void OnWrapItemClick(HKDestinyItem _item)
    {
        table_item_model itemData = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(_item.currData.itemId);

        if (itemData.kind == (int)HKItemDefine.ItemKindType.MercenPiece)
        {
            pieceDetail.SetData(itemData);
        }

        else if (itemData.kind == (int)HKItemDefine.ItemKindType.Mercen)
        {
            showUI.SetMercenData(_item, null, false);
        }
        else
        {
            CommonTools.ShowItemInfoWindow(_item.currData.itemId);
        }
    }

    public void UpdateChestItem()
    {
        // The diamond and gold chests also get their free single-draw state from GetFreeByType.
        // The VIP chest gets only its dozen state.
        chest_diamond.SetDozenState();
        chest_diamond.SetOnceState(HKMercenRecruitManager.GetInstance().GetFreeByType(HKDestinyDefine.lotteryDiamondType));

        chest_gold.SetDozenState();
        chest_gold.SetOnceState(HKMercenRecruitManager.GetInstance().GetFreeByType(HKDestinyDefine.lotteryGoldType));

        chest_vip.SetDozenState();
    }

    void Update()
    {
        if (scroll_panel == null || wrapContentPress)
        {
            return;
        }
        
        // The panel moves 1 unit left per frame, so the speed follows the frame rate. clipOffset.x
        // is set to the negated position so the clip region stays fixed while the content slides;
        // for example, position x -50 gives clipOffset x 50.
        Vector3 panelPos = scroll_panel.transform.localPosition;

        scroll_panel.transform.localPosition = new Vector3(panelPos.x - 1f, panelPos.y, panelPos.z);
        scroll_panel.clipOffset = new Vector2(scroll_panel.transform.localPosition.x* -1, 0);
    }

    private void ClearData()
    {
        detail.gameObject.SetActive(false);
        itemTenDetail.gameObject.SetActive(false);
    }

    private void SetBackgroundShow(bool b)
    {
    }

    public void SetRecruitSingleData(HKMercenAndItemModel _data)
    {

    }
    public void OnOpenDestinyBack(int _type, List<RewardItem> _list)
    {

        //  特殊增加抽奖动画显示
        if (chestOpenUI.gameObject.activeInHierarchy)
        {
            return;
        }

        chestContainer.SetActive(false);
        treasureManager.gameObject.SetActive(false);

        boxOpenUI.gameObject.SetActive(false);
        itemOneDetail.gameObject.SetActive(false);
        itemTenDetail.gameObject.SetActive(false);

        // Exactly one reward uses the single-result panel; any other count, including zero, goes
        // to the ten-result panel.
        if (_list.Count == 1)
        {
            itemOneDetail.OpenUI(_list[0], _type);
        }
        else
        {
            itemTenDetail.OpenUI(_list, _type);
        }
    }

    public void OnChestOpen(int _type, Action _action)
    {
        chestContainer.SetActive(false);
        treasureManager.gameObject.SetActive(false);
        boxOpenUI.gameObject.SetActive(false);
        itemOneDetail.gameObject.SetActive(false);
        itemTenDetail.gameObject.SetActive(false);
        // The gold type opens the 金 chest; every other type opens the 钻 chest. The action is
        // handed on to chestOpenUI.
        chestOpenUI.Open(_type == HKDestinyDefine.lotteryGoldType ? HKCustomDefine.宝箱类型.金 : HKCustomDefine.宝箱类型.钻, _action);
    }

    public void GuideProgress(HKGuideBaseData _baseData)
    {
    }

    public void GuideClear()
    {
        //  完成引导，不会执行失败
        HKDebug.Log("引导完毕，处理后续事件");
    }

    public string GetInstanceName()
    {
        return GetType().FullName;
    }
    void onStepFinish(HKGuideBaseData _baseData)
    {
        HKDebug.LogMagenta("您已完成第" + _baseData.sequence + "步");
    }
    void onGuideFinish()
    {
        HKDebug.LogMagenta("完成新手引导第一步");
    }
}
