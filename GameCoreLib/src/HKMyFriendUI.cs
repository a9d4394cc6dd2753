/*
 * Shows the friend list in a scrolling list, with a highlight on the selected friend and that
 * friend's details (VIP, GS, title, peerage, 3D avatar) beside it, plus add, delete and chat
 * buttons. RefreshData pulls the friends from the friend data manager, sorts them and hands them
 * to the list. Once the list reports it is ready, RefreshData selects again the row position that
 * was selected before. Selecting a row goes through OnItemClick, which moves the highlight and
 * calls ShowPlayerInfo, which then builds the avatar; ClearPlayerInfo hides those details again.
 * currentItem is the selection that the button handlers read, and delete copies its id into
 * pendingDeleteId before asking for confirmation.
 */
using CatLib;
using GameCoreLib;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class HKMyFriendUI : MonoBehaviour
{
    public AdvenceListContent scrollContent;
    public UISprite itemSelectSp;
    public UIButton deleteBtn;
    public UIButton addBtn;
    public UIButton chatBtn;
    public UILabel friendCountLabel;
    public HKUIParticleComponent avatar;
    public UILabel playerGSLabel;
    public UILabel playerGuideLabel;
    public HKTitlePerfabItemObject titleComp;
    public UISprite playerPeerageSprite;
    public UILabel vipLabel;

    /// <summary>
    /// The selected row, or null when nothing is selected; it is set only by OnItemClick and
    /// cleared by RefreshData.
    /// </summary>
    private HKFriendItem currentItem;
    /// <summary>
    /// Player id captured when the delete dialog opens and read later by DeleteConfirm.
    /// </summary>
    private int pendingDeleteId;

    private GameObject model_3d;
    private HKUIAvatarComponent avatarComp;

    void Awake()
    {
        // All three buttons share one handler, which tells them apart through UIButton.current.
        scrollContent.onItemClick += OnItemClick;
        // The highlight stays hidden until a row is clicked.
        itemSelectSp.enabled = false;

        EventDelegate.Add(addBtn.onClick, OnBtnClick);
        EventDelegate.Add(deleteBtn.onClick, OnBtnClick);
        EventDelegate.Add(chatBtn.onClick, OnBtnClick);
    }

    public void RefreshData()
    {
        //获取所有的好友数据
        List<HKFriendVo> _list = HKSingletonMonoBehaviour<HKFriendsListDataManager>.GetInstance().GetFriendsList();
        //按照等级,总战力,是否在线排序
        _list = _list.OrderByDescending(l => l.player_gs).OrderByDescending(l => l.player_level).OrderByDescending(l => l.last_time).OrderByDescending(l => l.onLine).ToList();

        // Keeps the selected row position so the same position can be selected again after the
        // data is replaced; it starts at 0, so the first row is selected when nothing was selected
        // before.
        int oldIndex = 0;
        if (currentItem != null)
        {
            oldIndex = scrollContent.GetIndex(currentItem);

            // currentItem is nulled here so that the OnItemClick call in onReady does not hit its
            // same-item early return.
            currentItem = null;
            itemSelectSp.enabled = false;

            ClearPlayerInfo();
        }
        // A negative index from GetIndex falls back to the first row.
        if (oldIndex < 0)
        {
            oldIndex = 0;
        }

        List<System.Object> dataList = new List<System.Object>();
        for (int i = 0; i < _list.Count; i++)
        {
            dataList.Add(_list[i]);
        }

        //没有好友
        if (dataList.Count == 0)
        {
            ClearPlayerInfo();
        }

        scrollContent.setData(dataList);
        // Selection must wait until the list has built its rows, since GetItem needs the new rows
        // to exist; for example, if the third row was selected, oldIndex is 2 and row 2 is clicked
        // again after the refresh.
        scrollContent.onReady = () =>
        {
            scrollContent.index = oldIndex;
            OnItemClick(scrollContent.GetItem(oldIndex));
        };

        // Arguments 2 to 4 are NGUI colour tags and [-] closes each colour, so with 5 friends and
        // a limit of 50 the label reads "Friends 5 / 50" in three colours.
        friendCountLabel.text = string.Format("[{2}]Friends[-] [{3}]{0} [{4}]/[-] {1}[-]", dataList.Count, HKGameParam.social_friend_limit, HKFontColorDefine.H_99ADE5, HKFontColorDefine.H_C7E9EF, HKFontColorDefine.H_1ECD9B);
    }

    //按钮点击以后
    private void OnBtnClick()
    {
        UIButton clickBtn = UIButton.current;
        if (clickBtn == addBtn)
        {
            HKDebug.Log("查找好友", "g", "HKDEBUG");
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.PlayerSearchWindow, false);
        }
        else if (clickBtn == deleteBtn)
        {
            // Delete does nothing without a selected friend.
            if (currentItem == null || currentItem.voData == null)
            {
                return;
            }
            HKDebug.Log("删除好友", "g", "HKDEBUG");
            pendingDeleteId = currentItem.voData.player_id;
            // The dialog result is delivered to DeleteConfirm.
            HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow(DeleteConfirm, "Confirm to unfriend this player?", null, true);
        }
        else if (clickBtn == chatBtn)
        {
            //聊天

            HKChatWindow _chatWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKChatWindow>(HKUIDefine.WindowType.ChatWindow, false);

            // The chat button is shown only by ShowPlayerInfo and hidden by ClearPlayerInfo, so it
            // is visible only while a friend's details are shown.
            _chatWindow.ChatToPlayer(currentItem.voData.player_name);
        }
    }

    private void DeleteConfirm(bool _result, System.Object _obj)
    {
        // The id is taken when the dialog opens, so a refresh in between does not change the
        // target.
        if (_result)
        {
            List<int> ids = new List<int>();
            ids.Add(pendingDeleteId);

            // The request takes a list of ids; here it always holds exactly one.
            HKRequestManager.getInstance().ReqDeleteFriendById(ids);
        }
    }

    private void OnItemClick(BaseListItem _item)
    {
        // Clicking the row that is already selected changes nothing.
        if (currentItem == _item)
        {
            return;
        }

        if (currentItem != null)
        {
            this.itemSelectSp.enabled = false;
        }

        // A null item leaves currentItem as it was, but its highlight stays hidden.
        if (_item == null)
        {
            return;
        }

        currentItem = _item as HKFriendItem;

        HKDebug.Log("FriendItemClick:" + currentItem.voData.player_name + "_" + currentItem.voData.player_id, "g", "HKDEBUG");
        // The highlight sprite is placed by copying the row's local position.
        this.itemSelectSp.transform.localPosition = _item.transform.localPosition;
        this.itemSelectSp.enabled = true;

        ShowPlayerInfo();
      
    }

    
    public void ShowPlayerInfo()
    {
        // Without a selected friend and its data, the panel keeps whatever it showed before.
        if (currentItem == null || currentItem.voData == null)
        {
            return;
        }

        chatBtn.gameObject.SetActive(true);

        HKFriendVo vo = currentItem.voData;

        // The VIP label is shown only for a VIP level above 0.
        if(vo.player_vip_level > 0)
        {
            this.vipLabel.gameObject.SetActive(true);
            this.vipLabel.text ="VIP "+ vo.player_vip_level.ToString();
        }
        else
        {
            this.vipLabel.gameObject.SetActive(false);
        }

        this.playerGSLabel.gameObject.SetActive(true);
        this.playerGSLabel.text = vo.player_gs.ToString();

        this.playerGuideLabel.text = string.Empty;

        //称号
        if (vo.player_title_level > 0)
        {
            titleComp.gameObject.SetActive(true);
            // A title is drawn only for a title level above 0, at scale 0.7.
            titleComp.SetTitlePerfab(vo.player_title_level, 0.7f);
        }
        else
        {
            titleComp.gameObject.SetActive(false);
        }


        //爵位
        if (vo.player_peerage_level > 0)
        {
            playerPeerageSprite.gameObject.SetActive(true);

            // The peerage level is turned into an icon id through the peerage table, and that icon
            // is then drawn from the peerage atlas.
            string _iconID = DataBaseManager<HKJueweiNewManager, table_juewei_new>.GetInstance().GetJueweiIconByLevel(vo.player_peerage_level);

            HKIconManager.SetImage(playerPeerageSprite, HKAtlasDefine.Peerag_ICON_N, _iconID, false);
        }
        else
        {
            playerPeerageSprite.gameObject.SetActive(false);
        }
        

        //显示Avater
        ShowAvatar();
    }

    /// <summary>
    /// Hides the widgets that ShowPlayerInfo turns on, including the chat button, but leaves
    /// playerGuideLabel as it is.
    /// </summary>
    public void ClearPlayerInfo()
    {
        vipLabel.gameObject.SetActive(false);
        playerPeerageSprite.gameObject.SetActive(false);

        titleComp.gameObject.SetActive(false);

        playerGSLabel.gameObject.SetActive(false);

        chatBtn.gameObject.SetActive(false);

        // Any 3D model that is present is destroyed at once and the reference is dropped.
        if (model_3d != null)
        {
            GameObject.DestroyImmediate(model_3d);
            model_3d = null;
        }
    }

    /// <summary>
    /// This reads currentItem without checking it, and is called only from ShowPlayerInfo after
    /// that method's null guard.
    /// </summary>
    public void ShowAvatar()
    {
        // An existing model is destroyed first, so that only one model is present at a time.
        if (model_3d != null)
        {
            GameObject.DestroyImmediate(model_3d);
            model_3d = null;
        }

        this.avatarComp = HKUIAvatarComponent.GetAvatarComponent(avatar);
        if (avatarComp != null)
        {
            int jobid = (int)currentItem.voData.player_job;

            // The avatar is scaled and placed, then built from the friend's job, equipment,
            // weapon, gem level and wing data.
            this.avatarComp.SetNative(avatar)
                .SetModelScale(220)
                .SetModelPos(0, -325f, 1000)
                .Show(jobid, currentItem.voData.GetEquips(), currentItem.voData.player_shenbing_id, currentItem.voData.player_gem_level, currentItem.voData.player_wing_id, currentItem.voData.player_wing_level);
        }
    }
}
