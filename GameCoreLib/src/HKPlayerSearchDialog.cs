/*
 * Dialog where a player name is typed and then either sent as a friend request or added to the
 * blacklist, depending on the mode given to Open. Open sets the title and shows only the button
 * for that mode, and OnBtnClick reads that mode and the clicked button. Before sending a request,
 * OnBtnClick checks the friend data manager for duplicates and limits; when a request goes out,
 * the input is cleared and the dialog hides.
 */
using GameCoreLib;
using UnityEngine;

public class HKPlayerSearchDialog : MonoBehaviour
{
    public enum SearchPlayerType
    {
        MakingFriend,
        Forbidden
    }

    public UILabel titleLabel;

    //要搜索的玩家的名字
    public UIInput targetNameLabel;

    //好友按钮
    public UIButton makingFriendBtn;

    //指定屏蔽按钮
    public UIButton forbiddenBtn;

    //空白区域
    public GameObject bgMask;

    /// <summary>
    /// Set by Open; it decides which button is visible and which empty-name check runs.
    /// </summary>
    public SearchPlayerType actType;

    void Awake()
    {
        EventDelegate.Add(makingFriendBtn.onClick, OnBtnClick);
        EventDelegate.Add(forbiddenBtn.onClick, OnBtnClick);

        // Clicking the empty area hides the dialog and keeps the typed name.
        UIEventListener.Get(bgMask.gameObject).onClick += OnMaskClick;
    }

    void OnMaskClick(GameObject go)
    {
        this.gameObject.SetActive(false);
    }
    
    //按钮点击以后
    void OnBtnClick()
    {
        UIButton clickBtn = UIButton.current;//这里没法直接使用传入的值,请谨慎使用

        // Both modes reject an empty name with the same message before any button-specific step.
        switch (actType)
        {
            case SearchPlayerType.MakingFriend:
                if (targetNameLabel.value == string.Empty)
                {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Enter name of player", 0);
                    return;
                }
                break;
            case SearchPlayerType.Forbidden:
                if (targetNameLabel.value == string.Empty)
                {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Enter name of player", 0);
                    return;
                }
                break;
        }

        if (clickBtn == makingFriendBtn)
        {
            HKDebug.Log("好友申请" + targetNameLabel.value, "g", "HKDEBUG");

            // The checks run in this order: already a friend, friend limit, then blacklist.
            if (HKSingletonMonoBehaviour<HKFriendsListDataManager>.GetInstance().Exist_Friend(targetNameLabel.value))
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("This player is already your friend.", 0);
                return;
            }
            // The limit is inclusive; for example, with a limit of 50 and 50 friends, the request
            // is refused.
            if (HKSingletonMonoBehaviour<HKFriendsListDataManager>.GetInstance().friendsDict.Count >= HKGameParam.social_friend_limit)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("You have reached your friend limit", 0);
                return;
            }

            System.Collections.Generic.List<string> nameList = new System.Collections.Generic.List<string>();
            nameList.Add(targetNameLabel.value);

            // Exist_Forbidden returns -1 when the name is not blacklisted; otherwise it returns
            // the player id used to remove the entry.
            int pId = HKSingletonMonoBehaviour<HKFriendsListDataManager>.GetInstance().Exist_Forbidden(targetNameLabel.value);
            if (pId != -1)
            {
                // On confirm, the blacklist removal request is sent before the friend request.
                HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow((isOk, nothing) =>
                {
                    if (isOk)
                    {
                        HKRequestManager.getInstance().ReqDeleteForbiddenById(pId);
                        HKRequestManager.getInstance().ReqMakingFriendByName(nameList);
                    }
                }, "You have blacklisted this player, remove from blacklist and send friend request?", null, "Cancel", "Confirm", NGUIText.Alignment.Center, false, true, true);
                // This return skips the clearing and hiding at the end, so the dialog stays open
                // with the name while the confirm dialog is shown.
                return;
            }
            else
            {
                HKRequestManager.getInstance().ReqMakingFriendByName(nameList);
            }

            
        }
        else if (clickBtn == forbiddenBtn)
        {
            HKDebug.Log("指定屏蔽" + targetNameLabel.value, "g", "HKDEBUG");

            //是否已经在黑名单里
            if (HKSingletonMonoBehaviour<HKFriendsListDataManager>.GetInstance().Exist_Forbidden(targetNameLabel.value) != -1)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("You have blacklisted this player.", 0);
                return;
            }
            // The same inclusive check as for friends, against the blacklist size.
            if (HKSingletonMonoBehaviour<HKFriendsListDataManager>.GetInstance().forbiddenDict.Count >= HKGameParam.social_blacklist_limit)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("You have reached your blacklist limit", 0);
                return;
            }
            
            System.Collections.Generic.List<string> nameList = new System.Collections.Generic.List<string>();
            nameList.Add(targetNameLabel.value);

            HKRequestManager.getInstance().ReqForbiddenByName(nameList);
        }
        // Reached only after a request has been sent; every refusal above returns earlier and
        // keeps the input.
        targetNameLabel.value = string.Empty;

        this.gameObject.SetActive(false);
    }

    //公共
    public void Open(SearchPlayerType _actType)
    {
        this.gameObject.SetActive(true);

        // The mode is stored before the buttons are toggled, so that OnBtnClick sees the same mode
        // as the visible button.
        actType = _actType;

        switch (actType)
        {
            case SearchPlayerType.MakingFriend:
                titleLabel.text = "Friend Request";
                makingFriendBtn.gameObject.SetActive(true);
                forbiddenBtn.gameObject.SetActive(false);
                break;
            case SearchPlayerType.Forbidden:
                titleLabel.text = "Specific Blacklist";
                forbiddenBtn.gameObject.SetActive(true);
                makingFriendBtn.gameObject.SetActive(false);
                break;
        }
    }
}
