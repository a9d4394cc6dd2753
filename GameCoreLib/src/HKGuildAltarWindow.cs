/*
 * Runs the guild altar window. On open, it draws the altar's daily progress bar with one chest
 * marker per gift-table row, and fills the donation rows from the config for the guild's level.
 * Clicking a marker opens a tips panel that lists that chest's rewards, and the panel's receive
 * button sends a claim for the selected marker. Donation rows call back into OnDonationClick,
 * which checks the remaining prays and the currency before sending the donation request. Gift
 * entries in the tips grid are pooled and reused between markers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.GuildAltarWindow,
    LayerType = GameCoreLib.WindowLayerType.ModalWindow)]
public class HKGuildAltarWindow : HKUIWindowBase {
    /// <summary>
    /// Event id broadcast, together with a treasure type, when a donation fails for lack of gold or
    /// diamond.
    /// </summary>
    private const int ShowTreasureWindowEvent = 1151;

    public UIButton m_backButton;
    public GameObject closeObj;

    //公会祭坛等级进度
    public UILabel labelProgressNum;
    public UISlider silderProgress;
    public HKGuildAltarProgressItem[] itemProgress;
    //公会捐献详细
    public HKUIGuildAltarDetailItem[] guildAltarDeatilItems;

    //Tips
    public GameObject itemtips;
    public UILabel itemtipsLabelName;
    public UIButton btnReceive;
    public UIGrid itemtipsGrid;
    public GameObject itemtipsClose;
    public GameObject itemtipsBtnClose;
    public GameObject guildAltarGiftPre;


    /// <summary>
    /// Pool of reward entries created under itemtipsGrid; SetItemTipsData reuses them in order and
    /// instantiates new ones only when the pool is shorter than the reward list.
    /// </summary>
    private List<GuildAltarGiftItem> guildAltarGiftItemList = new List<GuildAltarGiftItem>();

    /// <summary>
    /// Marker last clicked; both the receive button's enabled state and its claim read it, and
    /// hiding the tips does not clear it.
    /// </summary>
    private HKGuildAltarProgressItem showProgressItem;


    #region 开宝箱粒子

    public ParticleSystem chestOpenParticle;
    public HKUINativeComponent chestOpenParticleParent;

    #endregion

    #region 生命周期

    /// <summary>
    /// Handlers are added once here; the back and receive buttons share OnBtnClick, which tells
    /// them apart through UIButton.current.
    /// </summary>
    private void Start() {
        UIEventListener.Get(closeObj).onClick += closeWindow;
        EventDelegate.Add(m_backButton.onClick, OnBtnClick);
        EventDelegate.Add(btnReceive.onClick, OnBtnClick);
        UIEventListener.Get(itemtipsClose).onClick += OnItemTipsClose;
        UIEventListener.Get(itemtipsBtnClose.gameObject).onClick += OnItemTipsClose;
        for (int i = 0; i < guildAltarDeatilItems.Length; i++) {
            guildAltarDeatilItems[i].OnDonationClick += OnDonationClick;
        }
        for (int i = 0, max = itemProgress.Length; i < max; i++) {
            UIEventListener.Get(itemProgress[i].gameObject).onClick += OnItemProgressClick;
        }
    }

    public override void OnOpen() {
        base.OnOpen();
        SetData();
    }

    public override void OnClose() {
        base.OnClose();
        for (int i = 0; i < itemProgress.Length; i++) {
            itemProgress[i].CloseWin();
        }
    }

    private void OnBtnClick() {
        UIButton go = UIButton.current;
        if (go == m_backButton) {
			HKUIManager.GetInstance().PlayUIEffect(chestOpenParticle, false, false);
            CloseTips();
            closeWindow(null);
        } else if (go == btnReceive) {
            // A claim is sent only when a marker is selected and it reports currIsReceive;
            // otherwise the click does nothing.
            if (showProgressItem != null && showProgressItem.currIsReceive) {
                HKRequestManager.getInstance().GuildReceiveAltarGift(showProgressItem.Curr.id);
            }
        }
    }

    #endregion

    #region 功能方法

    public void closeWindow(GameObject go) {
        HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.GuildAltarWindow, true);
    }

    public void ShowMessForOnEnable() {
        List<table_guild_exp_gift> guildAltarModelList = DataBaseManager<HKGuildExpGiftManager, table_guild_exp_gift>.GetInstance().GetGuildExpGiftAll();
        if (guildAltarModelList == null) {
            HKDebug.Error("公会礼包表无数据");
            return;
        }

        labelProgressNum.text = HKGuildNetData.GetInstance().altarGiftPorgress.ToString();
        // Fraction of the daily cap: progress 300 with guild_day_exp_max 1000 gives 0.3; the float
        // cast keeps this from being integer division.
        silderProgress.value = (float) HKGuildNetData.GetInstance().altarGiftPorgress/HKGameParam.guild_day_exp_max;
        int width = silderProgress.backgroundWidget.width;
        for (int i = 0, max = itemProgress.Length; i < max; i++) {
            HKGuildAltarProgressItem item = itemProgress[i];
            // Markers with no matching table row keep their old position and data. A row's x is
            // its need_value scaled to the bar width: need_value 500, cap 1000 and width 400 give
            // x 200, so the marker sits where the slider reaches that row's threshold.
            if (guildAltarModelList.Count > i) {
                item.transform.localPosition = new Vector3(guildAltarModelList[i].need_value/(float)HKGameParam.guild_day_exp_max*width,item.transform.localPosition.y,0);
                item.SetData(HKGuildNetData.GetInstance().altarGiftPorgress, guildAltarModelList[i].need_value,HKGuildNetData.GetInstance().guildAltarGetGift.Contains(guildAltarModelList[i].id),guildAltarModelList[i]);
            }
        }
        CloseTips();
    }

    public void SetData() {
        ShowMessForOnEnable();
        SetGuildAltarDeatilItem();
    }

    private void SetGuildAltarDeatilItem() {
        // One config row, found by the guild's grade, is shared by all donation rows; each row
        // picks its own columns by guildAltarType, and a null row makes them blank their labels.
        table_guild_up guildUpModel = DataBaseManager<HKGuildUpManager, table_guild_up>.GetInstance().GetGuildUp(HKGuildNetData.GetInstance().grade);
        for (int i = 0; i < guildAltarDeatilItems.Length; i++) {
            guildAltarDeatilItems[i].SetData(guildUpModel);
        }
    }

    private void OnDonationClick(int _type, table_guild_up model) {
        // _type is 1-based (1 gold, 2 and 3 diamond), while the remaining-pray counter index is
        // 0-based; these match the indices the detail rows display.
        if (HKGuildNetData.GetInstance().GetGuildAltarLastNum(_type - 1) <= 0) {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Insufficient praying", 0);
            return;
        }
        if (!HKGuildNetData.GetInstance().VerifyDonationCoin(_type, model)) {
            // When currency is short, the message names Gold for type 1 and Diamond otherwise,
            // ShowTreasureWindowEvent carries the matching treasure type, and no request is sent.
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("{0} insufficient", _type != 1 ? "Diamond" : "Gold"), 0);
            if (_type == 1) {
                HKEventSystem.getInstance().broadcastEvent(ShowTreasureWindowEvent, HKTreaSureDefine.TreaSureType.Gold);
            } else {
                HKEventSystem.getInstance().broadcastEvent(ShowTreasureWindowEvent, HKTreaSureDefine.TreaSureType.Diamond);
            }
            return;
        }
        HKRequestManager.getInstance().GuildDonation(_type);
    }

    /// <summary>
    /// Redraws only the donation rows, whose cost colours depend on the hero's current gold and
    /// diamond.
    /// </summary>
    public void OnPropertyDefineChange() {
        SetGuildAltarDeatilItem();
    }

    private void CloseTips() {
        itemtips.SetActive(false);
    }
    private void OnItemProgressClick(GameObject go) {
        // Each marker's own GameObject raises this click; a GameObject without the component is
        // ignored and the previous selection is kept.
        HKGuildAltarProgressItem item = go.GetComponent<HKGuildAltarProgressItem>();
        if (item == null) {
            return;
        }
        showProgressItem = item;
        SetItemTipsData(item.Curr);
    }

    public void ShowChestOpenParticle(int id) {
        for (int i = 0, max = itemProgress.Length; i < max; i++) {
            HKGuildAltarProgressItem progressItem = itemProgress[i];
            // Only an active marker whose row id equals id gets the effect; the first match wins,
            // and if nothing matches, nothing happens.
            if (progressItem.gameObject.activeInHierarchy && progressItem.Curr.id == id) {
                chestOpenParticleParent.transform.parent = progressItem.particleParentObj.transform;
                chestOpenParticleParent.transform.localPosition = new Vector3(0, 0, chestOpenParticleParent.transform.localPosition.z);
                chestOpenParticleParent.transform.localScale = Vector3.one;
				HKUIManager.GetInstance().PlayUIEffect(chestOpenParticle, false, false);
                HKUIManager.GetInstance().PlayUIEffect(chestOpenParticle, true, false);
                return;
            }
        }
    }

    #endregion

    #region Tips方法

    public void SetBtnReceiveClick() {
        // Same test that OnBtnClick applies before claiming, so the button is enabled exactly when
        // a claim would be sent.
        bool active = showProgressItem != null && showProgressItem.currIsReceive;
        CommonTools.SetBtnState(btnReceive, active);
    }

    public void SetItemTipsData(table_guild_exp_gift _model) {
        SetBtnReceiveClick();
        itemtips.SetActive(true);
        itemtipsLabelName.text = _model.name_box_i18n;
        Dictionary<string, string> ItemDict = PraseGoodItem(_model);
        int index = 0;
        foreach (var key in ItemDict) {
            GuildAltarGiftItem guildItem;
            // Reuses the pooled entry at this index or instantiates one from guildAltarGiftPre
            // under the grid; the click handler is attached only on creation, so reused entries
            // never get it twice.
            if (guildAltarGiftItemList.Count > index) {
                guildItem = guildAltarGiftItemList[index];
            } else {
                GameObject itemObj = GameObject.Instantiate(guildAltarGiftPre) as GameObject;
                guildItem = itemObj.GetComponent<GuildAltarGiftItem>();
                guildItem.transform.parent = itemtipsGrid.transform;
                guildItem.transform.localPosition = Vector3.zero;
                guildItem.transform.localScale = Vector3.one;
                guildAltarGiftItemList.Add(guildItem);
                UIEventListener.Get(itemObj).onClick += OnItemClick;
            }
            guildItem.gameObject.SetActive(true);
            guildItem.name = index.ToString();
            guildItem.SetData(key.Key, key.Value);
            index++;
        }
        // Entries beyond the current reward count are hidden, not destroyed, so a later chest with
        // more rewards can reuse them.
        if (guildAltarGiftItemList.Count > ItemDict.Count) {
            for (int i = ItemDict.Count, j = guildAltarGiftItemList.Count; i < j; i++) {
                guildAltarGiftItemList[i].gameObject.SetActive(false);
            }
        }
        itemtipsGrid.Reposition();
    }

    private void OnItemClick(GameObject go) {
        GuildAltarGiftItem item = go.GetComponent<GuildAltarGiftItem>();
        if (item.itemDataId > 0) {
            CommonTools.ShowItemTips(item.itemDataId);
        }
    }

    public void OnItemTipsClose(GameObject go) {
        CloseTips();
    }

    private Dictionary<string, string> PraseGoodItem(table_guild_exp_gift _model) {
        Dictionary<string, string> dict = new Dictionary<string, string>();
        // add_goods holds '#'-separated entries of the form key|count, and an empty value yields
        // no rewards. A repeated key makes Dictionary.Add throw, as does an entry with no '|' or a
        // count that is not a number.
        string card = _model.add_goods;
        if (string.IsNullOrEmpty(card)) {
            return dict;
        }
        string[] str1 = card.Split('#');
        foreach (string str in str1) {
            string[] str2 = str.Split('|');

            dict.Add(str2[0], SetNum(int.Parse(str2[1])));
        }
        return dict;
    }

    private string SetNum(int itemNun) {
        string itemStr = itemNun.ToString();
        // Counts of 10000 or more are shown in tens of thousands: 30000 gives "30K", and because
        // integer division drops the remainder, 25000 gives "20K".
        if (itemNun >= 10000) {
            itemStr = (itemNun / 10000) + "0K";

        }
        return itemStr;
    }
    #endregion
}
