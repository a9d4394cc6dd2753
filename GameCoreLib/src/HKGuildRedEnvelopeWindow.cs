/*
 * Modal list of the guild's red envelopes, rebuilt from the values of
 * HKGuildNetData.RedEnvelopeData each time the window opens. Item views are pooled in
 * techItemList, whose first entry is the hidden prefab itself, and are reused across openings.
 * Clicking an item moves the highlight and, if CanOpen allows, sends an open request. Open-back
 * and state-change events carry an envelope id and redraw just that item.
 */
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;
using System.Linq;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.GuildRedEnvelopeWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKGuildRedEnvelopeWindow : HKUIWindowBase
{
    public UIButton closeBtn;
    public UIProgressBar progressBar;
    public HKGuildRedEnvelopeItem envelopeItemPrefab;
    public UIGrid item_grid;
    public UILabel tipLabel;

    /// <summary>
    /// Pool of item views. Index i shows vo_list[i], and entries beyond the current list length are
    /// hidden, not destroyed.
    /// </summary>
    List<HKGuildRedEnvelopeItem> techItemList = new List<HKGuildRedEnvelopeItem>();

    /// <summary>
    /// Highlighted item. It is kept across reopenings, so InstallItem does not clear its highlight.
    /// </summary>
    HKGuildRedEnvelopeItem currItem;

    void Awake()
    {
        EventDelegate.Add(closeBtn.onClick, OnBtnClick);
        // The prefab is hidden and becomes pool slot 0, so the first envelope reuses it instead of
        // a clone.
        envelopeItemPrefab.gameObject.SetActive(false);
        techItemList.Add(envelopeItemPrefab);
    }

    protected override void RegisterEvent()
    {
        base.RegisterEvent();
        this.OnEvent(HKDispatcherEventDefine.Global_Guild_Red_Envelope_Open_Back_Event, (o) =>
            {
                HKGuildManage.ChangeMainWinItemRed(HKModuleDefine.moduleType.GuildRedPacket);
                UpdateItem((int)o);
            });
        this.OnEvent(HKDispatcherEventDefine.Global_Guild_Red_Envelope_Remove_Back_Event, (o) =>
            {

            });
        this.OnEvent(HKDispatcherEventDefine.Global_Guild_Red_Envelope_Add_Back_Event, (o) =>
            {

            });
        this.OnEvent(HKDispatcherEventDefine.Global_Guild_Red_Envelope_State_Change_Back_Event, (o) =>
            {
                UpdateItem((int)o);
            });
    }

    public override void OnOpen()
    {
        base.OnOpen();
        progressBar.value = 0;
        InstallItem();
    }

    void InstallItem()
    {
        List<HKGuildRedEnvelopeVo> vo_list = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().RedEnvelopeData.Values.ToList();
        for(int i = 0; i < vo_list.Count; i++)
        {
            HKGuildRedEnvelopeItem m;
            if(i < techItemList.Count)
            {
                m = techItemList[i];
            } else
            {
                // The clone copies the inactive prefab; SetActive(true) below makes it visible.
                GameObject go = Instantiate(envelopeItemPrefab.gameObject);
                go.transform.parent = item_grid.transform;
                go.transform.localScale = Vector3.one;
                go.transform.localPosition = Vector3.zero;
                m = go.GetComponent<HKGuildRedEnvelopeItem>();
                techItemList.Add(m);
            }
            m.name = vo_list[i].id.ToString();
            if(currItem != m)
            {
                m.SetSelectState(false);
            }
            m.gameObject.SetActive(true);
            m.OnItemClick = OnTechItemClick;
            m.SetData(vo_list[i]);
        }
        if(techItemList.Count > vo_list.Count)
        {
            for(int i = vo_list.Count; i < techItemList.Count; i++)
            {
                techItemList[i].gameObject.SetActive(false);
            }
        }
        tipLabel.gameObject.SetActive(vo_list.Count == 0);
        // Makes the UIGrid lay out its active children again after items were shown or hidden.
        item_grid.repositionNow = true;
    }

    /// <summary>
    /// Redraws the first pooled item whose vo has this id, using that item's own vo object. Items
    /// hidden after an earlier, longer list still hold a vo and can match.
    /// </summary>
    public void UpdateItem(int _id)
    {
        for(int i = 0; i < techItemList.Count; i++)
        {
            if(techItemList[i].voData != null && techItemList[i].voData.id == _id)
            {
                techItemList[i].SetData(techItemList[i].voData);
                break;
            }
        }
    }

    void OnBtnClick()
    {
        var _btn = UIButton.current;
        if(_btn == closeBtn)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GuildRedEnvelopeWindow);
        }
    }

    void OnTechItemClick(HKGuildRedEnvelopeItem _item)
    {
        if(currItem != null)
        {
            currItem.SetSelectState(false);            
        }
        currItem = _item;
        currItem.SetSelectState(true);
        if(currItem.voData.CanOpen())
        {
            HKRequestManager.getInstance().GuildOpenRedEnvelope(_item.voData.id);
        }
    }
}
