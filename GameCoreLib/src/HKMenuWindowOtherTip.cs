/*
 * Decides and draws the Other menu, a pop-up grid of module entry buttons.
 * HKMenuWindowOtherTipRedManager checks a fixed set of nine module types and reports whether any
 * has a pending tip in HKCityMainManager.showTipModules or is open according to
 * HKModuleOpenDataManager. HKUIMenuWindowOtherTip wires its nine serialized buttons in Awake. On
 * each OnOpen it shows only the open modules, sets their tip marks and sizes the grid and border
 * to the visible count. While open it refreshes one button's tip on the MenuWinBtnChangeRed event,
 * and OnClose removes that listener.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;


/// <summary>
/// Other菜单上角标数据存储
/// </summary>
public class HKMenuWindowOtherTipRedManager : HKSingletonMonoBehaviour<HKMenuWindowOtherTipRedManager>
{
    /// <summary>
    /// Backing store that List fills lazily. It is public, so if anything adds entries to it first,
    /// the default nine are never added.
    /// </summary>
    public List<HKModuleDefine.moduleType> list = new List<HKModuleDefine.moduleType>();
    public List<HKModuleDefine.moduleType> List
    {
        get
        {
            // The defaults are added only while the list is empty, which is on the first read.
            if (list.Count == 0)
            {
                list.Add(HKModuleDefine.moduleType.SZCZ_ShenDun);
                list.Add(HKModuleDefine.moduleType.SZCZ_MoXiang);
                list.Add(HKModuleDefine.moduleType.SZCZ_HunQi);
                list.Add(HKModuleDefine.moduleType.SZCZ_ZhanQi);
                list.Add(HKModuleDefine.moduleType.Xuetong);
                list.Add(HKModuleDefine.moduleType.Faguan);
                list.Add(HKModuleDefine.moduleType.JingPo);
                list.Add(HKModuleDefine.moduleType.Ronglu);
                list.Add(HKModuleDefine.moduleType.Holy);
            }
            return list;
        }
    }

    /// <summary>
    /// Returns true as soon as any listed module appears in HKCityMainManager's showTipModules, and
    /// false if none does.
    /// </summary>
    public bool ShowRed()
    {
        for (int i = 0; i < List.Count; i++)
        {
            if (HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().showTipModules.Contains(List[i]))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns true if at least one listed module is open, so the menu button has something to
    /// show.
    /// </summary>
    public bool ShowBtn()
    {
        for (int i = 0; i < List.Count; i++)
        {
            if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(List[i]))
            {
                return true;
            }
        }
        return false;
    }
}
/// <summary>
/// 主城Other菜单
/// </summary>
 [HKUITypeDefine(WindowType = HKUIDefine.WindowType.MenuWindowOtherTip, LayerType = WindowLayerType.ModalWindow)]
public class HKUIMenuWindowOtherTip : HKUIWindowBase
{
    public GameObject closeWinBtn;
    public UISprite borderSp;
    public UIGrid grid;

    public HKMenuButtonControl btnHoly;
    //血统系统功能入口
    public HKMenuButtonControl xuetongBtn;
    //法官系统功能入口
    public HKMenuButtonControl faguanBtn;
    public HKMenuButtonControl btnHunQi;
    public HKMenuButtonControl btnMoXiang;
    public HKMenuButtonControl btnShenDun;
    public HKMenuButtonControl btnZhanQi;
    public HKMenuButtonControl JingPoBtn;
    public HKMenuButtonControl RongluBtn;

    public int rowMax = 4;
    public int columnLimit = 4;

    /// <summary>
    /// Holds the nine buttons in Awake order. OnOpen, the click handler and the tip event all walk
    /// this list.
    /// </summary>
    List<HKMenuButtonControl> menuList = new List<HKMenuButtonControl>();

    void Awake()
    {
        menuList.Add(btnHoly);
        menuList.Add(xuetongBtn);
        menuList.Add(faguanBtn);

        menuList.Add(btnHunQi);
        menuList.Add(btnMoXiang);
        menuList.Add(btnShenDun);
        menuList.Add(btnZhanQi);
        menuList.Add(JingPoBtn);
        menuList.Add(RongluBtn);

        HKMenuButtonControl _m;
        for (int i = 0; i < menuList.Count; ++i)
        {
            _m = menuList[i];
            _m.Init();
            // Each button reports its clicks back to OnMenuBtnClick. Init runs before the
            // subscription is made.
            _m.onMenuBtnClick += OnMenuBtnClick;
        }

        UIEventListener.Get(closeWinBtn).onClick = CloseWin;
    }
    void OnMenuBtnClick(HKMenuButtonControl _menuBtn)
    {
        // Only the click path passes the extra true argument to IsOpen. Event 1019 is broadcast
        // with the module type only when IsOpen passes.
        if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(_menuBtn.moduleType, true))
        {
            HKEventSystem.getInstance().broadcastEvent(1019, _menuBtn.moduleType);
        }
    }

    public override void OnOpen()
    {
        base.OnOpen();

        HKMenuButtonControl _b;
        int count = 0;
        for (int i = 0; i < menuList.Count; ++i)
        {
            _b = menuList[i];
            bool isOpen = HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(_b.moduleType);
            // Closed modules are hidden, so count covers only the visible buttons, and that count
            // drives the layout below.
            _b.gameObject.SetActive(isOpen);
            if (isOpen)
            {
                _b.ShowTip(HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().showTipModules.Contains(_b.moduleType));
                count++;
            }
        }

        int colLimit = columnLimit;
        int row = 0;
        // Widens the grid one column at a time until the rows fit within rowMax. With columnLimit
        // 4, rowMax 4 and 20 buttons, 4 columns give 5 rows and 5 columns give 4 rows. The loop
        // then stops with colLimit at 6, so maxPerLine is 5.
        do {
            row = Mathf.CeilToInt(count / (float)colLimit);
            ++colLimit;
        } while (row > rowMax);

        grid.maxPerLine = colLimit - 1;

        // A single row is sized to the actual count, so 3 buttons give 3 cell widths plus 30. More
        // than one row uses the full line width.
        if (row == 1) {
            borderSp.width = Mathf.CeilToInt(count * grid.cellWidth) + 30;
        }
        else {
            borderSp.width = Mathf.CeilToInt(grid.maxPerLine * grid.cellWidth) + 30;
        }
        borderSp.height = Mathf.CeilToInt(row * grid.cellHeight) + 30;

        grid.Reposition();
    }
    void CloseWin(GameObject p)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.MenuWindowOtherTip, true);
    }

    protected override void RegisterEvent()
    {
        OnEvent(HKDispatcherEventDefine.MenuWinBtnChangeRed, (obj) =>
        {
            // The payload is unboxed as an int and then cast to the module type.
            HKModuleDefine.moduleType _moduleType = (HKModuleDefine.moduleType)((int)obj);
            HKMenuButtonControl _b;
            for (int i = 0; i < menuList.Count; ++i)
            {
                _b = menuList[i];
                // Only the first button with a matching type is refreshed.
                if (_b.moduleType == _moduleType)
                {
                    _b.ShowTip(HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().showTipModules.Contains(_moduleType));
                    return;
                }
            }
        });
    }

    public override void OnClose()
    {
        base.OnClose();
        // Pairs with the handler registered in RegisterEvent, so the handler stops firing after
        // the window closes.
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().RemoveGlobleEventListener(this, HKDispatcherEventDefine.MenuWinBtnChangeRed);
    }
}
