/*
 * Runs the hot mall tab. Open hides the content, asks for the hot mall list and clears that tab's
 * red dot. SetData then fills a left grid of pooled entries and a right scroll list of privilege
 * entries, and starts a once-per-second refresh countdown. ChangeSurplusNum,
 * OnPropertyDefineChange and RefreshByTeQuanChange update the shown entries in place without a new
 * request. OnClose stops the countdown.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class HKUIMallHot : MonoBehaviour
{
    public GameObject centerObj;
    public UILabel labelRefreshCountDown;
    public UIGrid gridMallItem;
    public GameObject itemmallItemPrefab;
    public UISlider slider;
    public UILabel labelVIP;
    public AdvenceListContent scrollContent;
    public UILabel labelNoMsg;

    /// <summary>
    /// Pool of grid entries. Entries are created on demand, reused on later fills, and hidden when
    /// not needed.
    /// </summary>
    private List<HKUIMallHotItem> items = new List<HKUIMallHotItem>();
    /// <summary>
    /// Seconds left until refresh, lowered by one on each UpdatePassTime tick.
    /// </summary>
    private int countDown;

    private void Awake()
    {
        // Scroll list clicks go through the privilege check in OnBaseItemClick before any purchase
        // tip opens.
        scrollContent.onItemClick = OnBaseItemClick;
    }

    public void Open()
    {
        centerObj.gameObject.SetActive(false);
        RequestMall();
        HKSingletonMonoBehaviour<HKMallRedManager>.GetInstance().SetParentRedNone(HKMallDefine.MallType.hot);
    }

    public void OnClose()
    {
        CancelInvoke("UpdatePassTime");
    }

    public void SetData(
        int _refreshCountDown,
        List<HKUIMallHotModel> _list,
        List<HKUIMallHotModel> _vipList)
    {
        countDown = _refreshCountDown;
        centerObj.gameObject.SetActive(true);
        labelVIP.text = string.Format(
            "{0} {1}", 
            "VIP",
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.VipLevel);
        SetLeftListData(_list);
        SetRightListData(_vipList);
        // Cancelling first keeps repeated SetData calls from stacking timers, which would make the
        // count drop twice a second.
        CancelInvoke("UpdatePassTime");
        // The first tick runs at once, and later ticks run every second.
        InvokeRepeating("UpdatePassTime", 0, 1);
    }

    private void UpdatePassTime()
    {
        // Starting at 2, the label shows 2, then 1, then 0, and then the timer stops.
        if (countDown <= 0)
        {
            labelRefreshCountDown.text = CommonTools.GetTimeStr(0);
            CancelInvoke("UpdatePassTime");
        }
        else
        {
            labelRefreshCountDown.text = CommonTools.GetTimeStr(countDown);
            countDown--;
        }
    }

    private void SetLeftListData(List<HKUIMallHotModel> _list)
    {
        for(var i = 0; i < _list.Count; i++)
        {
            HKUIMallHotItem _item;
            // The pool is reused by index. With 3 pooled entries and 5 models, 2 new entries are
            // created. With 2 models, the third entry is hidden below.
            if (items.Count > i)
            {
                _item = items[i];
            }
            else
            {
                var _itemGo = Instantiate<GameObject>(itemmallItemPrefab);
                _item = _itemGo.GetComponent<HKUIMallHotItem>();
                _item.transform.parent = gridMallItem.transform;
                _item.transform.localPosition = Vector3.zero;
                _item.transform.localScale = Vector3.one;
                // The click handler is attached only when an entry is created, so reusing it does
                // not subscribe it twice.
                _item.OnItemClick += OnItemClick;
                items.Add(_item);
            }
            _item.gameObject.SetActive(true);
            _item.SetData(_list[i]);
        }
        if (items.Count > _list.Count)
        {
            for (var i = _list.Count; i < items.Count; i++)
            {
                items[i].gameObject.SetActive(false);
            }
        }

        gridMallItem.Reposition();
        // The panel is refreshed after Reposition so the moved children are redrawn, and the
        // slider goes back to zero.
        gridMallItem.transform.parent.GetComponent<UIPanel>().Refresh();
        slider.value = 0;
    }

    private void OnItemClick(HKUIMallHotItem _item)
    {
        var _buyTip = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIMallBuyTip>(HKUIDefine.WindowType.MallBuyTip, false);
        _buyTip.SetData(_item.GetCurrData());
    }

    // Privilege list
    private void SetRightListData(List<HKUIMallHotModel> _list)
    {
        // ConvertAll boxes each model because the scroll content takes a list of objects.
        SetRightListData(_list.ConvertAll(l => (object)l));
    }

    private void SetRightListData(List<object> _list)
    {
        labelNoMsg.gameObject.SetActive(_list.Count == 0);
        if (_list.Count > 1)
        {
            // The second OrderBy is the primary key, and the stable sort keeps the first as a
            // tie-break. Owned privileges come first, each group in ascending id. For example, ids
            // 5 (owned), 2 (not owned) and 3 (owned) give 3, 5, 2.
            _list = _list.OrderBy(l => ((HKUIMallHotModel)l).limitTeQuan).OrderBy(l => !HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().VerifyTeQuanById(((HKUIMallHotModel)l).limitTeQuan)).ToList();
        }
        scrollContent.setData(_list);
    }

    private void OnBaseItemClick(BaseListItem _baseItem)
    {
        var _item = _baseItem as HKUIMallHotItem;
        // An entry whose privilege is held opens the same buy tip as the grid. Otherwise a message
        // names the required privilege.
        if (HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().VerifyTeQuanById(_item.GetCurrData().limitTeQuan))
            OnItemClick(_item);
        else
        {
            var _des = DataBaseManager<HKSuperRightsManager, table_super_rights>.GetInstance().GetSuperRightsById(_item.GetCurrData().limitTeQuan).name_i18n;
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("{0}Privilege unlocked", _des), 0);
        }

    }

    private void RequestMall()
    {
        HKRequestMallManager.RequestMallList(HKMallDefine.MallType.hot, 0);
    }

    // Update limited-time purchase count
    public void ChangeSurplusNum(HKUIMallHotModel _model, int _type)
    {
        // A type of 1 targets the scroll list, and any other value targets the grid.
        if (_type == 1)
        {
            var _list = scrollContent.GetDataList();
            for (var i = 0; i < _list.Count; i++)
            {
                var _tempModel = (HKUIMallHotModel)_list[i];
                if (_tempModel.id == _model.id)
                {
                    // The stored model is edited in place, then the whole list is re-sorted and
                    // rebound.
                    _tempModel.surplusNum = _model.surplusNum;
                    _tempModel.spriteSurplusNum = _model.spriteSurplusNum;
                    break;
                }
            }
            SetRightListData(_list);
        }
        else
        {
            foreach(var _temp in items)
            {
                // Active pooled entries form a prefix, so the first inactive one marks the end of
                // the current list.
                if (!_temp.gameObject.activeInHierarchy)
                    break;
                var _tempModel = _temp.GetCurrData();
                if (_tempModel.id == _model.id)
                {
                    _tempModel.surplusNum = _model.surplusNum;
                    _tempModel.spriteSurplusNum = _model.spriteSurplusNum;
                    _temp.SetData(_tempModel);
                    break;
                }
            }
        }
    }

    // Attribute refresh
    public void OnPropertyDefineChange()
    {
        for (var i = 0; i < items.Count; i++)
        {
            var _item = items[i];
            if (_item.gameObject.activeInHierarchy)
            {
                _item.SetPrice();
            }
        }

        // Every entry the scroll content holds is re-priced, while the grid re-prices only its
        // active entries.
        var _list = scrollContent.getItemList();
        for (var i = 0; i < _list.Count; i++)
        {
            (_list[i] as HKUIMallHotItem).SetPrice();
        }
    }

    // Privilege refresh
    public void RefreshByTeQuanChange()
    {
        // Re-sorting moves entries whose privilege is now owned to the front.
        SetRightListData(scrollContent.GetDataList());
    }
}
