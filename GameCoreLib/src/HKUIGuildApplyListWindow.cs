/*
 * Shows a modal list of pending join applications for the guild and lets a recruiting manager act
 * on them. OnOpen hides the list, shows the join-limit button when allowed, and asks the server
 * for the applicants. SetData fills the list and routes each row's agree and refuse clicks to
 * GuildJoin requests. SetListForManage drops one handled entry by id. The join-limit button opens
 * the child HKUIGuildCheckLimitTips popup, which SetGuildLimit hides again when it refreshes the
 * limit label.
 */
using GameCoreLib;
using System.Collections.Generic;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.GuildApplyListWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIGuildApplyListWindow : HKUIWindowBase
{
    public GameObject closeObj;
    public UIButton btnClose;
    public GameObject tableWin;

    public AdvenceListContent m_wrap;
    public UISlider m_slider;

    List<HKUIGuildApplyItem> itemList = new List<HKUIGuildApplyItem>();

    public UIButton btnLimit;
    public UIButton btnRefuse;
    public UIButton btnAgreeAll;

    public UILabel Label_NoMember;
    public UILabel label_GuildLimit;

    public HKUIGuildCheckLimitTips guildCheckLimitTipsObj;

    // Use this for initialization
    void Start()
    {
        // Both the backdrop object and the close button close the window the same way.
        UIEventListener.Get(this.closeObj).onClick += OnBtnCloseWin;
        UIEventListener.Get(this.btnClose.gameObject).onClick += OnBtnCloseWin;
        // The three action buttons share one handler, which uses UIButton.current to tell them
        // apart.
        EventDelegate.Add(this.btnLimit.onClick, OnBtnClick);
        EventDelegate.Add(this.btnRefuse.onClick, OnBtnClick);
        EventDelegate.Add(this.btnAgreeAll.onClick, OnBtnClick);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        // Starts in the empty state, with the table and slider hidden and the no-member label
        // shown, until SetData supplies entries.
        this.ShowState(false);
        this.btnLimit.gameObject.SetActive(HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsGuildSetJoinLimit(false));
        HKRequestManager.getInstance().GuildGetApplyMemberList();
    }

    public override void OnClose()
    {
        base.OnClose();
        // Closing this window resets the guild details window, but only when that window exists
        // and is open.
        var result = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIGuildDetailsWindow>(HKUIDefine.WindowType.GuildDetailsWindow, false);
        if (null != result && HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.GuildDetailsWindow))
        {
            result.Reset();
        }
    }

    void OnBtnCloseWin(GameObject go)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GuildApplyListWindow, true);
    }

    void OnBtnClick()
    {
        UIButton it = UIButton.current;
        if (it == this.btnLimit)
        {
            // The permission is checked again at click time, this time with true, before the popup
            // is shown and filled.
            if (HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsGuildSetJoinLimit(true))
            {
                this.guildCheckLimitTipsObj.gameObject.SetActive(true);
                this.guildCheckLimitTipsObj.OpenWin();
            }
        }
        else if (it == this.btnRefuse)
        {
            if (HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsManagerForRecruit(true))
            {
                HKRequestManager.getInstance().GuildAllRefuset();
            }
        }
        else if (it == this.btnAgreeAll)
        {
            if (HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsManagerForRecruit(true))
            {
                // Agree-all only shows a tip message here and sends no request.
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Function unavailable", 0);
            }
        }
    }

    public void ShowState(bool showWin)
    {
        SetGuildLimit();
        this.tableWin.gameObject.SetActive(showWin);
        this.m_slider.gameObject.SetActive(showWin);
        this.Label_NoMember.gameObject.SetActive(!showWin);
        // The refuse-all button is enabled only when there are entries to refuse.
        CommonTools.SetBtnState(this.btnRefuse, showWin);
    }

    public void SetData(List<GuildManageItemModel> _list)
    {
        // An empty list switches to the no-member label. For example, 0 entries hides the table
        // and disables refuse-all.
        ShowState(_list.Count > 0);
        // Each model is boxed as object because the wrap takes a list of objects.
        this.m_wrap.setData(_list.ConvertAll(l => { return (object)l; }));
        List<BaseListItem> getlist = this.m_wrap.getItemList();
        // Callbacks are wired on every row the wrap hands back, so each row reports its own model.
        for (int i = 0, length = getlist.Count; i < length; i++)
        {
            HKUIGuildApplyItem it = getlist[i] as HKUIGuildApplyItem;
            it.OnAgreeClick = OnAgreeClick;
            it.OnRefuseClick = OnRefuseClick;
        }
    }

    void OnAgreeClick(GuildManageItemModel model)
    {
        // The second argument of GuildJoin is 1 here to agree and 0 in OnRefuseClick to refuse.
        HKRequestManager.getInstance().GuildJoin(model.id, 1);
    }

    void OnRefuseClick(GuildManageItemModel model)
    {
        HKRequestManager.getInstance().GuildJoin(model.id, 0);
    }

    public void SetListForManage(int id)
    {
        // Finds the first entry whose id matches and removes it, then rebinds the wrap. If no
        // entry matches, the list is left as it is.
        List<object> list = this.m_wrap.GetDataList();
        GuildManageItemModel model = null;
        for (int i = 0, length = list.Count; i < length; i++)
        {
            GuildManageItemModel item = list[i] as GuildManageItemModel;
            if (item != null && item.id == id)
            {
                model = item;
                break;
            }
        }
        if (model != null)
        {
            list.Remove(model);
            this.m_wrap.setData(list);
        }
    }

    public void SetGuildLimit(bool closeLimitTipsObj = true)
    {
        this.label_GuildLimit.text = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().GetGuilJoinLimit();
        // By default the limit popup is hidden as well. Pass false to keep it open while the label
        // updates.
        if (closeLimitTipsObj) this.guildCheckLimitTipsObj.gameObject.SetActive(false);
    }
}
