/*
 * Drives a two-stage ruins guide popup. Open fills the guide and exit texts from guide table
 * entries 4 and 5 and the reward slots from entry 15, then shows the guide panel. Clicking the
 * guide close object swaps to the exit panel, whose exit button appears only after a two-second
 * timer. Pressing exit closes the popup, sends the exit-guide-scene request and broadcasts event
 * 1123 with the RuinsWindow type. The timer handle is cancelled whenever the state is reset or
 * replaced, so at most one delayed reveal is pending.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKUIRuinsGuideTip : MonoBehaviour {
    public GameObject guideObj;
    public GameObject guildeCloseObj;
    public UILabel labelGuide;
    public GameObject eixtObj;
    public UILabel labelExit;
    public HKUIItem[] items;
    public UITable tableItems;
    public UIButton btnExit;
    /// <summary>
    /// Handle of the pending exit-button reveal; null when none is pending.
    /// </summary>
    private vp_Timer.Handle timer;

    private void Awake()
    {
        EventDelegate.Add(this.btnExit.onClick, OnBtnClick);
        UIEventListener.Get(this.guildeCloseObj).onClick += this.OnGuideObjClose;
    }

    private void OnBtnClick()
    {
        this.Close();
        HKRequestRuinsManager.RequestExitGuideScene();
        HKEventSystem.getInstance().broadcastEvent(1123, HKUIDefine.WindowType.RuinsWindow);
    }

    private void OnGuideObjClose(GameObject _obj)
    {
        this.OpenExitObj();
    }

    public void Open()
    {
        base.gameObject.SetActive(true);
        labelGuide.text = DataBaseManager<hkCbdgGuideDataManager, table_cbdg_guide_data>.GetInstance().GetDataById(4).content_i18n;
        labelExit.text = DataBaseManager<hkCbdgGuideDataManager, table_cbdg_guide_data>.GetInstance().GetDataById(5).content_i18n;
        this.SetItems();
        this.ResetState();
        this.OpenGuideObj();
    }

    private void SetItems()
    {
        string _configValue = DataBaseManager<hkCbdgGuideDataManager, table_cbdg_guide_data>.GetInstance().GetDataById(15).content_i18n;
        List<HKParseItemModel> _list = CommonTools.ParseItemConfig(_configValue);

        // Slots beyond the parsed list are hidden; parsed entries beyond the slot count are not
        // shown.
        for (int _i=0; _i<this.items.Length; ++_i)
        {
            HKUIItem _item = this.items[_i];
            _item.gameObject.SetActive((_list.Count > _i));
            if (_list.Count > _i)
            {
                HKParseItemModel _itemModel = _list[_i];
                _item.SetData(_itemModel.itemId, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.None).SetItemCountAlone(_itemModel.num);
            }
        }

        // Slots were switched on or off, so the table is asked to lay out again.
        this.tableItems.repositionNow = true;
    }

    public void Close()
    {
        this.ResetState();
        base.gameObject.SetActive(false);
    }

    private void OpenGuideObj()
    {
    }

    private void OpenExitObj()
    {
        this.guideObj.gameObject.SetActive(false);
        this.eixtObj.gameObject.SetActive(true);
        this.btnExit.gameObject.SetActive(false);
        // Cancels any earlier reveal before scheduling a new one, so repeated clicks leave only
        // one timer.
        this.CloseTimer();
        this.timer = new vp_Timer.Handle();
        vp_Timer.In(2, () => {
            this.btnExit.gameObject.SetActive(true);
        }, this.timer);
    }

    private void ResetState()
    {
        this.CloseTimer();
        this.guideObj.gameObject.SetActive(true);
        this.eixtObj.gameObject.SetActive(false);
    }

    private void CloseTimer()
    {
        if (this.timer != null)
        {
            this.timer.Cancel();
            this.timer = null;
        }
    }
}
