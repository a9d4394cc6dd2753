/*
 * Friends list window in which only the friend tab works: Awake registers only friendTab, and
 * OnTabButtonClick ignores any other item. Selecting that tab, which OnOpen does every time, asks
 * the server for tab 1 friend data and refreshes HKMyFriendUI from the data already held. Server
 * callbacks for added friends, deleted friends and online-state changes refresh the same UI. Awake
 * also takes the title from the module-open table and registers the window with the guide manager
 * under its full type name.
 */
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.FriendsListsWindow, LayerType = GameCoreLib.WindowLayerType.PrimaryWindow)]
public class HKFriendsListWindow : HKUIWindowBase, HKGuideCommpant
{
    public UIButton closeBtn;
    public HKUIMenuItem friendTab;
    public HKUIMenuItem forbiddenTab;
    public HKUIMenuItem makingFriendTab;

    public HKMyFriendUI myFriendUI;

    private HKUIMenuItem lastTab;

    [HideInInspector]
    public HKFriendVo.Tab_Style tabStyle;

    void HKGuideCommpant.GuideProgress(HKGuideBaseData _baseData)
    {
    }

    void HKGuideCommpant.GuideClear()
    {
    }

    private void Awake()
    {
        AddTabButton(friendTab);
        EventDelegate.Add(closeBtn.onClick, OnBtnClick);
        // This starting title comes from the module-open configuration and is replaced by the
        // tab's label when the tab is clicked.
        SetTitle(DataBaseManager<HKModuleOpenManager, table_model_open>.GetInstance().GetModuleOpenDataByModuleId(HKModuleDefine.moduleType.FriendsLists).model_name_i18n);
        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, this.gameObject, this.GetType().FullName);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        SelectTab(friendTab);
    }

    protected override void RegisterEvent()
    {
        base.RegisterEvent();
        OnEvent(HKDispatcherEventDefine.Global_Friends_Add_Player_Back_Event, delegate(object obj)
        {
            List<HKFriendVo> _changeList = obj as List<HKFriendVo>;
            // The refresh is skipped when the payload is not a list of HKFriendVo or when the
            // friend UI is not active in the hierarchy.
            if (_changeList == null)
            {
                return;
            }
            if (myFriendUI == null || !myFriendUI.gameObject.activeInHierarchy)
            {
                return;
            }
            myFriendUI.RefreshData();
        });

        OnEvent(HKDispatcherEventDefine.Global_Friends_Delete_Player_Back_Event, delegate (object obj)
        {
            // The payload must be a boxed int, or the cast throws InvalidCastException.
            int _uids = (int)obj;
            myFriendUI.RefreshData();
        });

        OnEvent(HKDispatcherEventDefine.Global_Friends_OnLine_State_Change_Event, delegate (object obj)
        {
            int _uids = (int)obj;
            myFriendUI.RefreshData();
        });
    }

    private void OnBtnClick()
    {
        UIButton _tempBtn = UIButton.current;
        if (_tempBtn == closeBtn)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.FriendsListsWindow);
        }
    }

    public override void OnTabButtonClick(HKUIMenuItem _menuClickItem)
    {
        // Clicks on the forbidden and making-friend tabs return here, before any tab state
        // changes.
        if(_menuClickItem != friendTab)
        {
            return;
        }
        base.OnTabButtonClick(_menuClickItem);
        currTabItem = _menuClickItem;
        HKAudio.Play("Sound_UI_Button_Commond", 1);
        SetTitle(currTabItem.labelName.text);
        if (currTabItem == friendTab)
        {
            // The request is sent first, but the refresh right after it shows only the data
            // already cached locally.
            HKRequestManager.getInstance().ReqFriendsListDataByTab(1);
            myFriendUI.RefreshData();
        }
    }

    public void CheckMakingFrinedTip()
    {
    }

    public void RefreshData()
    {
    }

    public void SetAutoMakingFriendData(List<HKFriendVo> _dataList)
    {
    }
}
