/*
 * Drives the paged guild list. OpenWin resets paging and requests page 1. SetData takes each page
 * from the server and either restarts or extends the list, pushes the whole list to the wrap
 * content, and wires each row's join callback to a join request. Dragging to the end of the list
 * requests the next page until currPageNum reaches currPageCount. m_wrapIndex records where the
 * wrap should scroll when it reports ready.
 */
using System.Collections.Generic;
using UnityEngine;
using CatLib;

public class HKUIGuildApplicationWindow : MonoBehaviour {

    public UIScrollView scrollView;
    public AdvenceListContent m_wrap;
    public UIInput inputSearch;
    public UIButton btnSearch;
    public UIButton btnCreate;
    public UIButton btnAutoJoin;

    public UIButton btnClose;
    public GameObject closeObj;

    public int currPageNum = 1;
    public int currPageCount;

    int m_wrapIndex;
    int currType;

    List<HKUIGuildApplicationItemModel> list = new List<HKUIGuildApplicationItemModel>();

    /// <summary>
    /// Set by InitData, and must be set before the create button is pressed.
    /// </summary>
    HKUIGuildGetWindow parentWin ;

    //*********************************************************************
    public void InitData(HKUIGuildGetWindow _win)
    {
        parentWin = _win;
    }

    void Awake()
    {
        // The background object and the close button both close the window through HKUIManager.
        UIEventListener.Get(closeObj).onClick += this.CloseWin;

        EventDelegate.Add(btnSearch.onClick, OnBtnClick);
        EventDelegate.Add(btnCreate.onClick, OnBtnClick);
        EventDelegate.Add(btnAutoJoin.onClick, OnBtnClick);
        EventDelegate.Add(btnClose.onClick, OnBtnClick);
        scrollView.onDragFinished += OnDragFinished;
    }

    void OnDragFinished()
    {
        Vector3 constraint = scrollView.panel.CalculateConstrainOffset(scrollView.bounds.min, scrollView.bounds.min);
        if (constraint.y <= 1) //剩余列表长度低于显示区域1的时候
        {
            // No request is made once the last known page is loaded.
            if (currPageNum >= currPageCount)
                return;

            // Before the next page is requested, the wrap target is set to the current last row,
            // so OnReady keeps the view there after the new rows are added.
            m_wrapIndex = list.Count - 1;
            scrollView.UpdateScrollbars(true);
            HKRequestManager.getInstance().GuildGetList(currPageNum + 1);
        }
    }

    public void OpenWin()
    {
        currPageCount = 0;
        currType = 0;
        list.Clear();
        m_wrapIndex = 0;
        currPageNum = 1;
        inputSearch.value = string.Empty;
        HKRequestManager.getInstance().GuildGetList(currPageNum);
    }

    void OnBtnClick()
    {
        UIButton button = UIButton.current;
        if (button == btnSearch)
        {
            SearchGuldName();
        }
        else if (button == btnCreate)
        {
            parentWin.ShowCreateWin();
        }
        else if (button == btnAutoJoin)
        {
            HKRequestManager.getInstance().ReqGuildAutoJoin();
        }
        else if (button == btnClose)
        {
            CloseWin();
        }
    }

    void CloseWin(GameObject go=null)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GuildGetWindow);
    }

    //******************************************************************
    void SearchGuldName()
    {
        string searchStr = inputSearch.value.Trim();
        // A search box that is blank after trimming reloads page 1 instead of searching.
        if (searchStr.Length == 0)
        {
            HKRequestManager.getInstance().GuildGetList(1);
            return;
        }

        HKRequestManager.getInstance().GuildSearch(searchStr);
    }

    public void SetData(List<HKUIGuildApplicationItemModel> _list, int _type, int _pageSize, int _pageCount, int _currPageNum)
    {
        // There are three cases. A different _type drops the old rows, page 1 restarts the list,
        // and any page not newer than the current one is ignored. For example, with currPageNum at
        // 3, page 2 is dropped and page 4 is appended.
        if (currType != _type)
        {
            m_wrapIndex = 0;
            list.Clear();
            currType = _type;
        }
        else if (_currPageNum == 1)
        {
            m_wrapIndex = 0;
            list.Clear();
        }
        else if (currPageNum >= _currPageNum)
        {
            return;
        }
        currPageNum = _currPageNum;
        currPageCount = _pageCount;

        list.AddRange(_list);
        // The wrap is always given the whole accumulated list, not just the new page.
        m_wrap.setData(list.ConvertAll((HKUIGuildApplicationItemModel l) => { return (object)l; }));
        // The ready handler is added only while onReady is empty, so repeated calls don't stack
        // subscriptions.
        if (m_wrap.onReady == null)
        {
            m_wrap.onReady += this.OnReady;
        }

        List<BaseListItem> itemList = m_wrap.getItemList();
        // Callbacks are reassigned on every call so each row the wrap holds reports its joins to
        // this window.
        for (int i = 0, maxi = itemList.Count; i < maxi; ++i)
        {
            HKUIGuildApplicationItem item = itemList[i] as HKUIGuildApplicationItem;
            item.OnJoinClick = OnJoinClick;
        }
    }

    void OnReady()
    {
        m_wrap.index = m_wrapIndex;
        m_wrap.PanelInvalidate();
    }

    void OnJoinClick(HKUIGuildApplicationItemModel model)
    {
        HKRequestManager.getInstance().GuildJoin(model.id);
    }

    public void ChangeListByApplication(int id)
    {
        // The local list here is the wrap's data, not the field. The loop stops at the first
        // matching id, and an unknown id changes nothing.
        List<object> list = m_wrap.GetDataList();
        for (int i = 0, maxi = list.Count; i < maxi; ++i)
        {
            HKUIGuildApplicationItemModel item = list[i] as HKUIGuildApplicationItemModel;
            if (item.id == id)
            {
                item.isApplication = true;
                m_wrap.RefReshItem(item);
                break;
            }
        }
    }
}
