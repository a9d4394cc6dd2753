/*
 * Builds a popup with one button per action for a clicked player and runs the action that is
 * chosen. SetData stores the player, the actions and the windows to close, moves the popup to the
 * container's position and rebuilds the buttons. A click notifies onActionSelected, closes the
 * closeList windows and the popup itself, and then sends the matching request through DoAction.
 */
using GameCoreLib;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 点别人头像弹出的操作菜单（查看、加好友、私聊、公会邀请、屏蔽、删除联系人）：
/// 放在给定的容器下，每个操作一个按钮；点了按钮后关掉自己和 closeList 里的窗口，再做这个操作
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.LockTargetMenuWindow,
                LayerType = WindowLayerType.PrimaryWindow)]
public class HKLockTargetMenuWindow : HKUIWindowBase
{
    public UIGrid grid;
    public GameObject itemPrefab;

    /// <summary>
    /// 被点的玩家
    /// </summary>
    public HKFriendVo targetVo;
    public List<LockTargetMenuAction> actionList = new List<LockTargetMenuAction>();
    public List<HKUIDefine.WindowType> closeList = new List<HKUIDefine.WindowType>();
    public int menuType;

    /// <summary>
    /// 选了一个操作时通知（操作，目标玩家）
    /// </summary>
    public Action<LockTargetMenuAction, HKFriendVo> onActionSelected;

    private readonly List<GameObject> items = new List<GameObject>();

    public void SetData(Transform _container, HKFriendVo _vo, List<LockTargetMenuAction> _actions, List<HKUIDefine.WindowType> _closeList, int _type)
    {
        targetVo = _vo;
        // Null lists become empty ones, so RefreshItems and OnActionClick can loop over them
        // without checks.
        actionList = _actions ?? new List<LockTargetMenuAction>();
        closeList = _closeList ?? new List<HKUIDefine.WindowType>();
        menuType = _type;
        if (_container != null)
        {
            // Only the world position is copied; the popup is not moved under the container.
            transform.position = _container.position;
        }
        RefreshItems();
    }

    private void RefreshItems()
    {
        // The old buttons are destroyed first, so calling SetData again does not add a second set.
        for (int i = 0; i < items.Count; i++)
        {
            Destroy(items[i]);
        }
        items.Clear();
        if (itemPrefab == null || grid == null)
        {
            // Without a prefab or a grid the old buttons are still cleared, which leaves an empty
            // menu.
            return;
        }
        for (int i = 0; i < actionList.Count; i++)
        {
            // Copied on each pass so each click handler captures its own action instead of the
            // shared loop index.
            LockTargetMenuAction action = actionList[i];
            GameObject go = Instantiate(itemPrefab);
            go.transform.parent = grid.transform;
            go.transform.localScale = Vector3.one;
            go.SetActive(true);
            UILabel label = go.GetComponentInChildren<UILabel>();
            if (label != null)
            {
                // The button text is the enum member name that ToString gives.
                label.text = action.ToString();
            }
            // Assigning onClick replaces any handler already on the copied prefab.
            UIEventListener.Get(go).onClick = delegate (GameObject _go) { OnActionClick(action); };
            items.Add(go);
        }
        // Lays out the newly added children in the grid.
        grid.Reposition();
    }

    private void OnActionClick(LockTargetMenuAction _action)
    {
        if (onActionSelected != null)
        {
            onActionSelected(_action, targetVo);
        }
        for (int i = 0; i < closeList.Count; i++)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(closeList[i]);
        }
        // The windows close before DoAction, so a window that SendMsg opens stays open even if
        // closeList names it.
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.LockTargetMenuWindow);
        DoAction(_action, targetVo);
    }

    // What each action asks of the server (or, for a message, the chat window opened on the
    // player); it runs after the windows of closeList are closed.
    private void DoAction(LockTargetMenuAction _action, HKFriendVo _vo)
    {
        // A one-element list, because the friend and forbid requests take a list of ids.
        List<int> ids = new List<int> { _vo.player_id };
        switch (_action)
        {
            case LockTargetMenuAction.LookTarget:
                HKRequestManager.getInstance().reqOtherHeroInfoData(_vo.player_id);
                break;
            case LockTargetMenuAction.MakingFriend:
                HKRequestManager.getInstance().ReqMakingFriendByID(ids);
                break;
            case LockTargetMenuAction.SendMsg:
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKChatWindow>(HKUIDefine.WindowType.ChatWindow, false).ChatToPlayer(_vo.player_name);
                break;
            case LockTargetMenuAction.GuildInvite:
                HKRequestManager.getInstance().GuildInvite(_vo.player_id);
                break;
            case LockTargetMenuAction.Forbidden:
                HKRequestManager.getInstance().ReqForbiddenById(ids);
                break;
            case LockTargetMenuAction.DeleteContact:
                // The local private chat entry is removed before the server is asked to delete the
                // contact.
                HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().privateChatData.Remove(_vo.player_id);
                HKRequestManager.getInstance().DeleteLinkMan(_vo.player_id);
                break;
        }
    }
}
