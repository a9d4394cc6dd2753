/*
 * Main shop window with one tab per menu item. A tab click sets the title and currency for the
 * tab's mall type. It then shows either the hot-sale panel or the shared normal panel and
 * refreshes that tab's red dot. Opening the window refreshes every tab's dot through
 * HKMallRedManager. Normal-shop data arrives through SetMallNornalList and is applied only when it
 * matches the visible tab. Closing shuts the hot panel, asks the city main manager to recheck the
 * overall mall red dot, and drops the privilege-change listener.
 */
using System.Collections.Generic;
using DG.Tweening;
using GameCoreLib;
using ElnoDex;
using LitJson;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.MallWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIMallWindow : HKUIWindowBase, HKGuideCommpant
{
    public HKTreaSureManager treasureManager;
    public UIButton m_backButton;
    public List<HKUIMallMenuItem> menuItems;
    public HKUIMallHot mallHot;
    public HKUIMallNornal mallNornal;


    void Awake()
    {
        SetTitle(HKModuleDefine.moduleType.Mall);
        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, gameObject, GetType().FullName);
        // Tabs are registered in list order, which is the same order ShowItemRed walks.
        for (int i = 0; i < menuItems.Count; i++)
        {
            AddTabButton(menuItems[i]);
        }

        

        EventDelegate.Add(m_backButton.onClick, OnBtnClick);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        CheckModuleOpen();
        ShowItemRed();
    }

    public override void OnClose()
    {
        base.OnClose();
        mallHot.OnClose();
        HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckMallAllRedTip();
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().RemoveGlobleEventListener(this, HKDispatcherEventDefine.EventRefersh_SuperTequanChange);
    }

    protected override void RegisterEvent()
    {
        base.RegisterEvent();

        OnEvent(HKDispatcherEventDefine.EventRefersh_SuperTequanChange, (obj) =>
        {
            // The hot panel is refreshed only while it is visible; a hidden one gets no update
            // from this event.
            if (mallHot.gameObject.activeInHierarchy)
            {
                mallHot.RefreshByTeQuanChange();
            }
        });
    }

    void OnBtnClick()
    {
        UIButton _btn = UIButton.current;
        if (_btn == m_backButton)//关闭商店界面
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.MallWindow);
            return;
        }
    }

    public override void OnTabButtonClick(HKUIMenuItem _menuClickItem)
    {
        base.OnTabButtonClick(_menuClickItem);

        // The cast expects every tab of this window to be a HKUIMallMenuItem, because mallType is
        // read from it.
        HKUIMallMenuItem item = (HKUIMallMenuItem)_menuClickItem;

        HKMallDefine.SetTitle(titleLabel, item.mallType);
        HKMallDefine.SetTreaSure(treasureManager, item.mallType);
        ChangeShowUI(item);
        ShowSingleItemRed(item);
    }

    void ChangeShowUI(HKUIMallMenuItem _menuClickItem)
    {
        bool _hotMall = _menuClickItem.mallType == HKMallDefine.MallType.hot;
        mallHot.gameObject.SetActive(_hotMall);
        mallNornal.gameObject.SetActive(!_hotMall);

        // The panel being hidden is closed before the other one opens, so only one panel is live
        // at a time.
        if (_hotMall)
        {
            mallNornal.OnClose();
            mallHot.Open();
        }
        else
        {
            mallHot.OnClose();
            mallNornal.Open(_menuClickItem.mallType);
        }
    }
    /// <summary>
    /// 通常商店界面数据刷新
    /// </summary>
    /// <param name="_mallType"></param>
    /// <param name="_subType"></param>
    /// <param name="_list"></param>
    public void SetMallNornalList(HKMallDefine.MallType _mallType, int _subType, List<HKUIMallNornalModel> _list)
    {
        // Data is dropped when the normal panel is hidden or when its mall type differs from the
        // current tab's. This way a late reply for a tab the user has left cannot overwrite the
        // list that is shown.
        if (!mallNornal.gameObject.activeInHierarchy)
        {
            return;
        }
        if (((HKUIMallMenuItem)currTabItem).mallType != _mallType)
        {
            return;
        }
        mallNornal.SetData(_mallType, _subType, _list);
    }
    /// <summary>
    /// 根据后台传过来的红点设置分栏的红标
    /// </summary>
    void ShowItemRed()
    {
        for (int i = 0; i < menuItems.Count; i++)
        {
            ShowSingleItemRed(menuItems[i]);
        }
    }

    void ShowSingleItemRed(HKUIMallMenuItem _item)
    {
        // Each tab's dot is recomputed from HKMallRedManager, the same way on window open and on
        // every tab click.
        _item.ShowRed(HKSingletonMonoBehaviour<HKMallRedManager>.GetInstance().CheckSingleMallRedTip(_item.mallType));
    }

    void HKGuideCommpant.GuideProgress(HKGuideBaseData _baseData)
    {
    }

    void HKGuideCommpant.GuideClear()
    {
    }
}
