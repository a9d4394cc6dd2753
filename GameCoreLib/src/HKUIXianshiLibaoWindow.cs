/*
 * A window that opens with one menu tab, creates a single content panel under parentObj, and fills
 * the package tab list with RankTypeItemClick as its callback. Each tab click marks that tab
 * selected and shows its package in the panel as PageType. It also restarts a countdown from the
 * package's TrueLastSeconds. The countdown is measured from Time.time at the click and redrawn
 * every fifth frame until it ends. A global event registered in RegisterEvent and removed in
 * OnClose rebuilds the list while the window is open.
 */
using UnityEngine;
using GameCore;
using CatLib;
using XLua;
using GameCoreLib;

/// <summary>
/// 限时礼包窗口
/// </summary>
[GameCoreLib.HKUITypeDefine(WindowType = HKUIDefine.WindowType.XianshiLibaoWindow, LayerType = GameCoreLib.WindowLayerType.PrimaryWindow)]
[Hotfix]
public class HKUIXianshiLibaoWindow : HKUIWindowBase
{
    public UIButton closeBtn;
    public HKUIMenuItem xianshiLibaoItem;

    public GameObject parentObj;

    public HKUIXianshiLibaoList libaoTypeList;

    public UILabel lastTimeLabel;

    /// <summary>
    /// Starts true and is cleared once the countdown passes zero. If Update runs before any tab
    /// click, lastSeconds is 0, so the first redraw shows zero and stops the loop.
    /// </summary>
    private bool isGoUpdate = true;

    private HKUIXianshiLibaoContent libaoContent = null;    //礼包内容

    private HKUIXianshiLibaoTypeItem currTypeItem = null;   //选中礼包类型

    /// <summary>
    /// Time.time at the last tab click; together with lastSeconds it gives the remaining time
    /// without per-frame decrements.
    /// </summary>
    private float last_tick = 0f;
    private int lastSeconds = 0; //最后剩余秒数

    private void Start()
    {
        EventDelegate.Add(closeBtn.onClick, EventClick_CloseBtn);
    }

    protected override void RegisterEvent()
    {
        base.RegisterEvent();

        //通知更新剩余倒计时
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener<object>(this, HKDispatcherEventDefine.Globle_XianshiLibao_AddUpdate_Event, (o) =>
        {
            SetData();
        });
    }

    //窗口打开
    public override void OnOpen()
    {
        base.OnOpen();

        AddMenuTabs();
        SelectTab(xianshiLibaoItem); 

        initView();

        // Must follow initView, because the list's SetData calls RankTypeItemClick synchronously
        // and that uses libaoContent.
        SetData();
    }

    private void SetData()
    {
        // Assigned only once, so repeated refreshes reuse the same callback.
        if (this.libaoTypeList.m_click == null)
        {
            this.libaoTypeList.m_click = RankTypeItemClick;
        }
        this.libaoTypeList.SetData();
    }

    private void initView()
    {
        SetLibaoContentData();//初始化礼包内容预制体
    }

    /// <summary>
    /// 初始化 礼包内容预制体
    /// </summary>
    private void SetLibaoContentData()
    {
        // The panel is created once per window instance and reused on later opens; if the prefab
        // fails to load, libaoContent stays null.
        if (null == libaoContent)
        {
                GameObject loadObj = Resources.Load("HKUI/Prefab/CityUI/XianshiLibaoContent") as GameObject;
            if (null != loadObj)
            {
                GameObject goo = GameObject.Instantiate(loadObj.gameObject);
                goo.transform.parent = parentObj.transform;
                goo.transform.localPosition = Vector3.zero;
                goo.transform.localScale = Vector3.one;
                libaoContent = goo.GetComponent<HKUIXianshiLibaoContent>();
            }
        }
    }

    private void AddMenuTabs()
    {
        this.AddTabButton(xianshiLibaoItem);
    }
    /// <summary>
    /// 类型点击回调
    /// </summary>
    /// <param name="_item"></param>
    private void RankTypeItemClick(HKUIXianshiLibaoTypeItem _item)
    {
        this.currTypeItem = _item;
        // Selection is drawn before the content is filled, and currTypeItem must be set before
        // SetLastTimeLabel reads it.
        HKUIXianshiLibaoTypeItemTool.SetItemSelected(this.libaoTypeList.rankTypeTabList, _item);

        libaoContent.SetData(_item.Data, HKXianshiLibaoDataManager.XianshiLibaoType.PageType);
        SetLastTimeLabel();
    }

    /// <summary>
    /// 设置最后剩余时间
    /// </summary>
    private void SetLastTimeLabel()
    {
        // Each click resets the reference point, so switching tabs restarts the countdown from
        // that package's remaining seconds.
        lastSeconds = currTypeItem.Data.TrueLastSeconds;
        last_tick = Time.time;
        isGoUpdate = true;
        SetUpdateLabel();
    }

    private void Update()
    {
        if (isGoUpdate)
        {
            //5帧更新一次  保证不会降低帧率
            if (Time.frameCount % 5 == 0)
            {
                // Whole-second display means redrawing every fifth frame loses nothing visible.
                SetUpdateLabel();
            }
        }
    }

    private void SetUpdateLabel()
    {
        // Example: lastSeconds 90 and 12.3 s since the click gives a timeout of 77.7, which
        // CeilToInt shows as 78.
        float current_time = Time.time - last_tick;
        float timeout = lastSeconds - current_time;
        // Only a negative timeout stops updating and is clamped to 0; at exactly 0 the loop keeps
        // running until the next redraw.
        if (timeout < 0)
        {
            isGoUpdate = false;
            timeout = 0;
        }

        SetCalTimeLabel(Mathf.CeilToInt(timeout));
    }

    private void SetCalTimeLabel(int _lastSeconds)
    {
        lastTimeLabel.text = string.Format("[C7E9EFFF]Sale Countdown:[-][D53448FF]{0}[-]", CommonTools.GetTimeStr_Dragon_Fly_Fly_1(_lastSeconds));
    }

    private void EventClick_CloseBtn()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.XianshiLibaoWindow, true);
    }

    public override void OnClose()
    {
        StopCoroutine("CalLstTime");

        // Mirrors the registration in RegisterEvent, so the event no longer triggers SetData after
        // the window closes.
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().RemoveGlobleEventListener(this,HKDispatcherEventDefine.Globle_XianshiLibao_AddUpdate_Event);

        base.OnClose();
    }
}
