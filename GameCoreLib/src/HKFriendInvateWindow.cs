/*
 * Shows the pending friend invitations from the friends data manager's making-friends queue as a
 * modal list, where the player can accept all, refuse all or close. Opening the window and each
 * delete-invite callback rebuild the list from that queue, and an empty queue closes the window
 * instead. Closing sends a global event so the menu window can refresh the friend-invite module's
 * button state. All three buttons share one handler that branches on UIButton.current.
 */
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.FriendInvateWindow, LayerType = GameCoreLib.WindowLayerType.ModalWindow)]
public class HKFriendInvateWindow : HKUIWindowBase, HKGuideCommpant
{
    public UIButton closeBtn;
    public GameObject maskBg;
    public AdvenceListContent advenceList;

    public UIButton forbiddenAllBtn;
    public UIButton agreeAllBtn;
	private void Awake()
    {
        // Tapping the dimmed background behind the modal closes it, just like the close button.
        UIEventListener.Get(maskBg).onClick = (GameObject o) =>
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.FriendInvateWindow);
        };

		EventDelegate.Add(closeBtn.onClick, OnBtnClick);
        EventDelegate.Add(forbiddenAllBtn.onClick, OnBtnClick);
        EventDelegate.Add(agreeAllBtn.onClick, OnBtnClick);
    }

    protected override void RegisterEvent()
    {
        base.RegisterEvent();
        // Once the server has handled an invite the queue has changed, so the list is rebuilt;
        // this closes the window when no invites remain.
        OnEvent(HKDispatcherEventDefine.Global_Friends_Delete_Invite_Back_Event, (object o) =>
        {
            RefreshData();
        });
    }

    private void OnBtnClick()
    {
        UIButton _tempBtn = UIButton.current;
        if (_tempBtn == forbiddenAllBtn)
        {
            // Argument 0 refuses every pending invite; HKFriendItem uses the same 0 for refusing a
            // single invite.
            HKRequestManager.getInstance().ReqMakingFriendHandlerAll(0);
        }
        else if (_tempBtn == agreeAllBtn)
        {
            // Argument 1 accepts every pending invite, matching the 1 that HKFriendItem sends for
            // a single accept.
            HKRequestManager.getInstance().ReqMakingFriendHandlerAll(1);
        }
        else if (_tempBtn == closeBtn)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.FriendInvateWindow);
        }
    }

    public override void OnOpen()
    {
        base.OnOpen();
        RefreshData();
    }

    private void RefreshData()
    {
        List<HKFriendVo> _tempList = HKSingletonMonoBehaviour<HKFriendsListDataManager>.GetInstance().makingFriendsQueue;
        // A null or empty queue closes the window and returns before the list is touched.
        if (_tempList == null || _tempList.Count == 0)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.FriendInvateWindow);
            return;
        }
        // The list takes plain objects, so each HKFriendVo is copied into a List<object>.
        List<object> _tempObj = new List<object>();
        for (int i = 0; i < _tempList.Count; i++)
        {
            _tempObj.Add(_tempList[i]);
        }
        advenceList.setData(_tempObj);
        // After the list has built its items, its index is set back to 0.
        advenceList.onReady = delegate()
        {
            advenceList.index = 0;
        };
    }

    public override void OnClose()
    {
        base.OnClose();
        CatLib.App.Make<ElnoDex.IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Globle_MenuWindow_Refresh_Btn_State_Event, HKModuleDefine.moduleType.FriendInvite);
    }

    public void GuideClear()
    {
    }

    public void GuideProgress(HKGuideBaseData _baseData)
    {
    }


}
