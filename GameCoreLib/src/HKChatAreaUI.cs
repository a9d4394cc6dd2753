/*
 * Runs the chat area of the social UI: typed text, emoji picks, voice recording, recall of earlier
 * messages and the list of message bubbles. Every button goes through OnBtnClick, and every send
 * (typed, emoji or voice) goes through SendMsg. SendMsg checks the rules for the current channel,
 * then either sends a chat request or queues the voice id with the chat data manager. Refresh and
 * ChatToPlayer set talk_channel, the recipient and voData, resize the message panel and rebuild
 * the bubbles through InstallBubble. The table's reposition callback then moves the scroll to the
 * end and recenters the bubbles.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class HKChatAreaUI : MonoBehaviour
{
    public HKContactsUI contactsUI;
    public UILabel forbiddenTip;
    public UIPanel msgPanel;
    public UISprite msgBg;
    public UITable item_table;
    public GameObject bubbleItemPrefab;
    public UIButton chosePlayerBtn;
    public UISlider slider;
    public UIInput msgInput;
    public UILabel receiveLabel;
    public UIButton sendBtn;
    public UISprite recorderBtn;
    public GameObject recorderMask;
    public UIButton lastLogBtn;
    public UIButton smileBtn;
    public GameObject smileControl;//表情
    public UIButton SmileCloseBtn;
    public UILabel smileTipLabel;
    public UIGrid smile_grid;
    public GameObject smileItemPrefab;
    //锁定窗口部分
    public Transform lockTargetContainer;

    public GameObject entryPlayerNameGo;
    public UIInput playerNameInput;
    public UIButton epn_ok_btn;
    public UIButton epn_cancel_btn;
    /// <summary>
    /// Contact whose conversation is shown. Refresh and ChatToPlayer set it, and it stays null in a
    /// private chat with a name that has no contact entry.
    /// </summary>
    private HKContactsData voData;
    /// <summary>
    /// Current private-chat recipient. ChatToPlayer keeps it when called with an empty name, and
    /// RefreshPrivate only redraws when its argument equals it.
    /// </summary>
    private string lastPlayerName;
    /// <summary>
    /// Emoji items reused by InstallSmileItem; the list only grows.
    /// </summary>
    private List<HKChatSmileItem> smileItemList = new List<HKChatSmileItem>();
    /// <summary>
    /// Channel the panel layout was last sized for. Because it starts at None, the first
    /// ResizePanel call for any real channel always applies a layout.
    /// </summary>
    public HKSocialDefine.ChatChannel laseChannel = HKSocialDefine.ChatChannel.None;
    /// <summary>
    /// Channel SendMsg sends on; Refresh and ChatToPlayer set it.
    /// </summary>
    public HKSocialDefine.ChatChannel talk_channel = HKSocialDefine.ChatChannel.None;

    //当前的语音id
    private string GvoiceId = string.Empty;
    //最后日志的索引
    public int lastLogInd = 0;
    //语音合成时间
    private float Voice_Time_Limit = 10.0f;

    //表情是否安装
    private bool smileInstalled = false;

    /// <summary>
    /// Bubble pool where slot i shows message i. Bubbles past the current message count are hidden,
    /// not destroyed.
    /// </summary>
    private List<HKChatBubbleItem> cacheItemList = new List<HKChatBubbleItem>();

    /// <summary>
    /// All seven buttons share OnBtnClick, which tells them apart through UIButton.current.
    /// </summary>
    void Awake()
    {
        recorderMask.SetActive(false);
        item_table.onReposition = OnRepositionFinished;
        EventDelegate.Add(sendBtn.onClick, OnBtnClick);
        EventDelegate.Add(lastLogBtn.onClick, OnBtnClick);
        EventDelegate.Add(smileBtn.onClick, OnBtnClick);
        EventDelegate.Add(SmileCloseBtn.onClick, OnBtnClick);
        EventDelegate.Add(chosePlayerBtn.onClick, OnBtnClick);
        EventDelegate.Add(epn_cancel_btn.onClick, OnBtnClick);
        EventDelegate.Add(epn_ok_btn.onClick, OnBtnClick);
        ShowOrHideRichControl(false);
        smileTipLabel.text = "Select an emoji to send";
        // Tapping the recipient label opens the manual name-entry panel and closes the emoji
        // picker.
        UIEventListener.Get(receiveLabel.GetComponentInChildren<BoxCollider2D>().gameObject).onClick = (GameObject o) =>
        {
            entryPlayerNameGo.SetActive(true);
            ShowOrHideRichControl(false);
        };
        UIEventListener.Get(recorderBtn.gameObject).onPress = recorderPress;
        // The voice button only shows when the limit is above 1. A limit of 10 gives an automatic
        // stop after 9 seconds; a limit of 1 or less makes Voice_Time_Limit zero or negative, and
        // recorderPress then ignores every press.
        recorderBtn.gameObject.SetActive(HKGameParam.gvoice_time_limit > 1);
        Voice_Time_Limit = HKGameParam.gvoice_time_limit - 1;
    }

    #region 外部UI事件响应
    //语音录制
    IEnumerator RecordEnd()
    {
        // Acts as a release once the time limit passes, so a held recording is stopped, uploaded
        // and sent. It is started and stopped by name so that StopCoroutine("RecordEnd") can
        // cancel it.
        yield return new WaitForSeconds(Voice_Time_Limit);
        recorderPress(recorderBtn.gameObject, false);
    }
    private void recorderPress(GameObject go, bool isPress)
    {
        if (Voice_Time_Limit <= 0)
        {
            return;
        }
        if (isPress)
        {
            // Widens the hit area to 120x120 while the button is held, so onDragOut only cancels
            // once the pointer leaves that larger box. Release and cancel both restore 60x60.
            recorderBtn.GetComponent<BoxCollider2D>().size = new Vector2(120, 120);
            UIEventListener.Get(recorderBtn.gameObject).onDragOut = onDragOut;
            
            StartCoroutine("RecordEnd");
            //按下延时发送
            GvoiceId = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id + "_" + Time.time;
            HKSingletonMonoBehaviour<HKGvoiceManager>.GetInstance().StartRecord(GvoiceId);
            recorderMask.SetActive(true);
        }
        else
        {
            StopCoroutine("RecordEnd");
            UIEventListener.Get(recorderBtn.gameObject).onDragOut = null;
            recorderBtn.GetComponent<BoxCollider2D>().size = new Vector2(60, 60);
            //松开发送以延时发送
            HKSingletonMonoBehaviour<HKGvoiceManager>.GetInstance().StopRecord();
            // If a drag-out or OnDisable has already cleared the id, releasing only stops
            // recording and sends nothing.
            if (string.IsNullOrEmpty(GvoiceId))
            {
                return;
            }
            // GvoiceId must still be set while SendMsg runs so the id is queued as voice; it is
            // cleared only afterwards.
            HKSingletonMonoBehaviour<HKGvoiceManager>.GetInstance().Upload(GvoiceId, 10000);
            SendMsg();
            recorderMask.SetActive(false);
            GvoiceId = string.Empty;
        }
    }
    /// <summary>
    /// Cancels a recording in progress. Clearing GvoiceId makes the later release take the early
    /// return, so nothing is uploaded.
    /// </summary>
    private void onDragOut(GameObject go)
    {
        recorderBtn.GetComponent<BoxCollider2D>().size = new Vector2(60, 60);
        UIEventListener.Get(recorderBtn.gameObject).onDragOut = null;
        HKSingletonMonoBehaviour<HKGvoiceManager>.GetInstance().StopRecord();
        recorderMask.SetActive(false);
        GvoiceId = string.Empty;
    }
    /// <summary>
    /// Hiding the chat area cancels the auto-stop timer and any recording in progress.
    /// </summary>
    void OnDisable()
    {
        StopCoroutine("RecordEnd");
        GvoiceId = string.Empty;
        HKSingletonMonoBehaviour<HKGvoiceManager>.GetInstance().StopRecord();
        recorderMask.SetActive(false);
    }

    //发送消息
    private void SendMsg()
    {
        // A private message needs a recipient; the "Player's name" placeholder written by
        // ChatToPlayer counts as no recipient.
        if (talk_channel == HKSocialDefine.ChatChannel.Private)
        {
            if (string.IsNullOrEmpty(receiveLabel.text) || receiveLabel.text == "Player's name")
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Please select a player to PM");
                return;
            }
        }
        //处理发送的内容 取文本框的内容
        string msg = msgInput.value;

        string playerName = receiveLabel.text;

        // Text path only. The input is cleared before validation, and the message is moved to the
        // front of the history without duplicates: sending "b" with ["a","b"] gives ["b","a"].
        if(string.IsNullOrEmpty(GvoiceId))
        {
            msgInput.value = string.Empty;
            // An empty text message is rejected with a tip.
            if(string.IsNullOrEmpty(GvoiceId) && string.IsNullOrEmpty(msg))
            {
                //不能发送空消息
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("What you want to say");
                return;
            }
            //写到日志中
            List<string> lastTalkList = HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().lastTalkList;
            if (lastTalkList.Contains(msg))
            {
                lastTalkList.Remove(msg);
            }
            lastTalkList.Insert(0, msg);
            // Resetting the index makes the next history recall start at the newest entry.
            lastLogInd = 0;
        }
        
        // The sound plays before the channel checks, so it also plays when a check below blocks
        // the send.
        HKAudioCommon.playOk();
        switch (talk_channel)
        {
            case HKSocialDefine.ChatChannel.None:
                break;
            case HKSocialDefine.ChatChannel.SysNotice:
                break;
            case HKSocialDefine.ChatChannel.SysEmail:
                break;
            case HKSocialDefine.ChatChannel.WorldChat://世界聊天
                // Blocked only when the hero is below world_chat_level_limit and
                // AssetServerConfig.isSetWhiteMan is true. Only in that blocked case, text
                // containing "#HGM" is sent as a GM command with the marker removed and trimmed:
                // "#HGM additem 5" becomes "additem 5".
                if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level < HKGameParam.world_chat_level_limit && AssetServerConfig.isSetWhiteMan)
                {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("Under Lv. {0}, unable to chat in World Channel", HKGameParam.world_chat_level_limit));
                    if (msg.Contains("#HGM"))//处理GM指令
                    {
                        HKRequestManager.getInstance().reqGMCommd(msg.Replace("#HGM", string.Empty).Trim());
                    }
                    return;
                }
                break;
            case HKSocialDefine.ChatChannel.GuildChat://工会聊天
                // Guild chat is refused with a tip when the player has no guild.
                if (!HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsHaveGuild())
                {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("You have no guild");
                    return;
                }
                break;
            case HKSocialDefine.ChatChannel.Private://私聊
                // voData is set by Refresh or ChatToPlayer. On this path blocked players get a local system
                // tip in the private conversation instead of a send.
                if (voData != null && HKSingletonMonoBehaviour<HKFriendsListDataManager>.GetInstance().Exist_Forbidden(voData.player_id))
                {
                    HKChatVo vo = new HKChatVo();
                    vo.channel = HKSocialDefine.ChatChannel.Private;
                    vo.sender_id = voData.player_id;
                    vo.receive_id = voData.player_id;
                    vo.isSystemTip = true;
                    vo.raw_content = string.Format("Unable to send message to blacklisted players");
                    HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().AppendChat(vo);;
                    // Redraws from voData so the appended tip shows at once.
                    Refresh(voData);
                    return;
                }
                break;
            case HKSocialDefine.ChatChannel.TeamChat:
                break;
            case HKSocialDefine.ChatChannel.TeamInvite://组队招募频道
                break;
            default:
                break;
        }

        // Text is sent with receiveLabel's text as the player name on every channel. Voice is only
        // queued with its id, channel and name.
        if(string.IsNullOrEmpty(GvoiceId))
        {
            HKRequestManager.getInstance().SendChatMessage(talk_channel, -1, playerName, HKSocialDefine.ChatType.NormalChat, msg);
        }
        else
        {
            //放入等待队列
            HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().AddWaitVoice(GvoiceId, talk_channel, playerName);
        }
    }

    //按钮事件
    private void OnBtnClick()
    {
        // UIButton.current is the button that raised this click, because all buttons share this
        // handler.
        UIButton btn = UIButton.current;
        if (btn == sendBtn)
        {
            // Clears any leftover voice id so the send button always takes the text path.
            GvoiceId = string.Empty;
            SendMsg();
            ShowOrHideRichControl(false);
        }
        else if (btn == smileBtn)
        {
            // Opening emojis hides the contacts panel. The emoji items are built on the first open
            // only.
            contactsUI.gameObject.SetActive(false);
            ShowOrHideRichControl(true);
            InstallSmileItem();
        }
        else if (btn == lastLogBtn)
        {
            // Each click shows lastTalkList[lastLogInd] and then advances, going back to 0 past
            // the end. With 3 entries, clicks show 0, 1, 2, 0, and so on.
            List<string> lastTalkList = HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().lastTalkList;
            if (lastTalkList.Count == 0)
            {
                lastLogInd = 0;
                return;
            }
            if (lastLogInd >= lastTalkList.Count)
            {
                lastLogInd = 0;
            }
            msgInput.value = lastTalkList[lastLogInd];
            lastLogInd++;
        }
        else if (btn == SmileCloseBtn)
        {
            ShowOrHideRichControl(false);
        }
        else if (btn == chosePlayerBtn)
        {
            ShowOrHideRichControl(false);
            // Toggles the contacts panel; opening it also selects tab 0.
            if (contactsUI.gameObject.activeInHierarchy)
            {
                contactsUI.gameObject.SetActive(false);
            }
            else
            {
                contactsUI.gameObject.SetActive(true);
                //矫正左侧面板位置
                contactsUI.SelectTab(0, false);
            }
        }
        else if (btn == epn_ok_btn)
        {
            entryPlayerNameGo.SetActive(false);
            // Only the label changes. SendMsg then sends to this name, but voData and
            // lastPlayerName stay as they were.
            receiveLabel.text = playerNameInput.value;
        }
        else if (btn == epn_cancel_btn)
        {
            entryPlayerNameGo.SetActive(false);
        }
    }

    #region 表情 插件部分
    private void ShowOrHideRichControl(bool _show)
    {
        if(smileControl.gameObject.activeSelf != _show)
        {
            smileControl.SetActive(_show);
        }
        smileControl.SetActive(_show);
    }
    /// <summary>
    /// Runs once per component lifetime, guarded by smileInstalled. Grid children come from the
    /// pool or from new instances of smileItemPrefab.
    /// </summary>
    private void InstallSmileItem()
    {
        if (smileInstalled == true)
        {
            return;
        }
        List<table_chat_expression> list = DataBaseManager<HKChatExpressionManager, table_chat_expression>.GetInstance().GetChatExpressionList();
        for (int i = 0; i < list.Count; i++)
        {
            HKChatSmileItem item = null;
            if (i < smileItemList.Count)
            {
                item = smileItemList[i];
            }
            else
            {
                GameObject go = GameObject.Instantiate(smileItemPrefab) as GameObject;
                go.transform.parent = smile_grid.transform;
                go.transform.localScale = Vector3.one;
                go.transform.localPosition = Vector3.zero;
                item = go.GetComponent<HKChatSmileItem>();
                smileItemList.Add(item);
            }
            item.gameObject.SetActive(true);
            item.SetData(list[i]);
            item.onItemClick = OnSmileItemClick;
        }
        smileInstalled = true;
    }
    private void OnSmileItemClick(HKChatSmileItem _item)
    {
        // An emoji is sent at once as a plain text message made of the item's label text.
        msgInput.value = _item.smileLabel.text;
        ShowOrHideRichControl(false);
        SendMsg();
    }
    #endregion

    #endregion

    #region 私聊 聊天界面布局控制
    /// <summary>
    /// Returns true when the channel is blocked and shows the reason in forbiddenTip. Here World is
    /// blocked by level alone, without the isSetWhiteMan condition SendMsg uses. Private, team and
    /// all other channels are never blocked.
    /// </summary>
    public bool CheckChannelState(HKSocialDefine.ChatChannel _channel)
    {
        forbiddenTip.gameObject.SetActive(false);

        switch (_channel)
        {
            
            case HKSocialDefine.ChatChannel.WorldChat:
                if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level < HKGameParam.world_chat_level_limit)//等级没有到
                {
                    forbiddenTip.gameObject.SetActive(true);
                    forbiddenTip.text = string.Format("Under Lv. {0}, unable to chat in World Channel", HKGameParam.world_chat_level_limit);
                }
                break;
            case HKSocialDefine.ChatChannel.Private:
                break;
            case HKSocialDefine.ChatChannel.TeamChat:
                break;
            case HKSocialDefine.ChatChannel.GuildChat:
                //根据工会
                if (!HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsHaveGuild())
                {
                    forbiddenTip.gameObject.SetActive(true);
                    forbiddenTip.text = "Please join a guild first";
                }
                break;
        }
        return forbiddenTip.gameObject.activeSelf;
    }
	
	
    /// <summary>
    /// Two layouts: private uses a 500-high clip region and a 540 background and shows the
    /// recipient row; every other channel uses 570 and 576 and hides that row. Moving between two
    /// non-private channels reapplies the same layout.
    /// </summary>
    public void ResizePanel(HKSocialDefine.ChatChannel _channel)
    {
        if(laseChannel == _channel)
        {
            return;
        }
        if(_channel == HKSocialDefine.ChatChannel.Private)
        {
            msgPanel.baseClipRegion = new Vector4(0, 0, 510, 500);
            msgPanel.clipOffset = Vector2.zero;
            msgPanel.clipSoftness = Vector2.zero;
            msgPanel.transform.localPosition = new Vector3(0, 60,0);
            item_table.transform.localPosition = new Vector3(0, -236, 0);
            msgBg.height = 540;
            chosePlayerBtn.transform.parent.gameObject.SetActive(true);
        }
        else
        {
            msgPanel.baseClipRegion = new Vector4(0, 0, 510, 570);
            msgPanel.clipOffset = Vector2.zero;
            msgPanel.clipSoftness = Vector2.zero;
            msgPanel.transform.localPosition = new Vector3(0, 22, 0);
            item_table.transform.localPosition = new Vector3(0, -270, 0);
            msgBg.height = 576;
            chosePlayerBtn.transform.parent.gameObject.SetActive(false);
        }
        laseChannel = _channel;
    }

    /// <summary>
    /// An empty name reuses the previous recipient, so reopening private chat returns to the last
    /// conversation.
    /// </summary>
    public void ChatToPlayer(string _playerName = "", bool _autoOpenContactUI = true)
    {
        talk_channel = HKSocialDefine.ChatChannel.Private;
        ResizePanel(HKSocialDefine.ChatChannel.Private);
        if (!string.IsNullOrEmpty(_playerName))
        {
            lastPlayerName = _playerName;
        }
        Dictionary<int, HKContactsData> pv = HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().privateChatData;
        var vo = HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().GetContactByPlayerName(lastPlayerName);
        if(vo != null)
        {
            // The entry is read again from privateChatData under the contact's player_id, so the
            // key must be present there or the indexer throws.
            var item = HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().privateChatData[vo.player_id];
            receiveLabel.text = item.player_name;
            voData = item;
            InstallBubble(item.ChatList);
        }
        else
        {
            // With no contact entry the conversation is empty and voData is null, so SendMsg skips
            // its blacklist check.
            if (string.IsNullOrEmpty(lastPlayerName))
            {
                receiveLabel.text = "Player's name";
            }
            else
            {
                receiveLabel.text = lastPlayerName;
            }
            voData = null;
            InstallBubble(null);
        }
        //打开联系人
        if(_autoOpenContactUI)
        {
            contactsUI.gameObject.SetActive(true);
            //矫正左侧面板位置
            contactsUI.SelectTab(0, false);
        }
        else
        {
            contactsUI.gameObject.SetActive(false);
        }
        // Hides forbiddenTip, since the private channel is never blocked.
        bool _isForbidden = CheckChannelState(HKSocialDefine.ChatChannel.Private);
    }

    /// <summary>
    /// 刷新私聊
    /// </summary>
    /// <param name="_playerName"></param>
    public void RefreshPrivate(string _playerName)
    {
        // Redraws only when private chat is current and the update is for the player shown.
        if(talk_channel != HKSocialDefine.ChatChannel.Private)
        {
            return;
        }
        //判断是否是当前的聊天者
        if(lastPlayerName != _playerName)
        {
            return;
        }
        //更新私聊
        var vo = HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().GetContactByPlayerName(_playerName);
        if(vo == null)
        {
            return;
        }
        InstallBubble(vo.ChatList);
    }
    

    //安装气泡
    private void InstallBubble(List<HKChatVo> voList)
    {
        // A null list counts as empty, which hides every pooled bubble.
        if (voList == null)
        {
            voList = new List<HKChatVo>();
        }
        int i, len;
        for (i = 0, len = voList.Count; i < len; i++)
        {
            HKChatBubbleItem item;
            if (i < cacheItemList.Count)
            {
                item = cacheItemList[i];
            }
            else
            {
                GameObject go = GameObject.Instantiate(bubbleItemPrefab) as GameObject;

                go.transform.parent = item_table.transform;
                go.transform.localPosition = Vector3.zero;
                go.transform.localScale = Vector3.one;

                item = go.GetComponent<HKChatBubbleItem>();

                cacheItemList.Add(item);
            }
            item.onHeadIconClick = OnHeadIconClick;
            // Each pooled object is renamed to its slot index, e.g. "0", "1".
            item.name = i + string.Empty;
            if (item.gameObject.activeSelf == false)
                item.gameObject.SetActive(true);

            item.SetData(voList[i]);
        }
        
        // Hides the surplus: with 10 pooled bubbles and 4 messages, slots 4 to 9 are hidden.
        for (i = voList.Count; i < cacheItemList.Count; i++)
        {
            if(cacheItemList[i].gameObject.activeSelf)
            {
                cacheItemList[i].gameObject.SetActive(false);
            }
        }
        // Reposition ends in OnRepositionFinished, which was hooked up in Awake.
        item_table.Reposition();
    }

    /// <summary>
    /// vo must not be null. On non-private channels lastPlayerName keeps its earlier value, and the
    /// label shows it.
    /// </summary>
    public void Refresh(HKContactsData vo)
    {
        voData = vo;
        talk_channel = voData.channel;
        if (talk_channel == HKSocialDefine.ChatChannel.Private)
        {
            lastPlayerName = voData.player_name;
        }
        receiveLabel.text = lastPlayerName;

        ResizePanel(talk_channel);

        bool _isForbidden = CheckChannelState(talk_channel);
        
        List<HKChatVo> _voList = null;
        // A blocked channel shows no bubbles, even if the contact has messages.
        if (!_isForbidden)
        {
            _voList = vo.ChatList;
        }

        InstallBubble(_voList);
    }

    private void OnRepositionFinished()
    {
        //调整滚动
        slider.value = 1;
        //居中
        Realign();
    }
    private void Realign()
    {
        // Sets x to 0 for every pooled bubble, hidden ones included, and keeps each bubble's y and
        // z.
        for(int i = 0; i < cacheItemList.Count;i ++)
        {
            HKChatBubbleItem item = cacheItemList[i];
            item.transform.localPosition = new Vector3(0, item.transform.localPosition.y, item.transform.localPosition.z);
        }
    }

    private void OnHeadIconClick(HKChatBubbleItem _item)
    {
        HKDebug.Log("OnHeadIconClick:" + _item.voData.sender_id + "_"+ _item.voData.sender_name);
        // No menu opens for the hero's own messages.
        if(_item.voData.sender_id == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id)//自己
        {
            return;
        }
        Camera cam = HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetCameraByLayer("UI");
        Vector3 worldPosition = cam.GetComponent<Camera>().ScreenToWorldPoint(Input.mousePosition);
        HKLockTargetMenuWindow ltmWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKLockTargetMenuWindow>(HKUIDefine.WindowType.LockTargetMenuWindow, false);
        if(ltmWindow != null)
        {
            // LookTarget and Forbidden are always offered. MakingFriend is added for non-friends,
            // SendMsg outside private chat, GuildInvite for recruit managers, and DeleteContact
            // when the sender has a private-chat entry.
            List<LockTargetMenuAction> actionList = new List<LockTargetMenuAction>();
            actionList.Add(LockTargetMenuAction.LookTarget);
            
            if(! HKSingletonMonoBehaviour<HKFriendsListDataManager>.GetInstance().Exist_Friend(_item.voData.sender_id))
            {
                actionList.Add(LockTargetMenuAction.MakingFriend);
            }
            if(talk_channel != HKSocialDefine.ChatChannel.Private)
            {
                actionList.Add(LockTargetMenuAction.SendMsg);
            }
            if(HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsManagerForRecruit(false))
            {
                actionList.Add(LockTargetMenuAction.GuildInvite);
            }
             actionList.Add(LockTargetMenuAction.Forbidden);
          
            if(HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().privateChatData.ContainsKey(_item.voData.sender_id))
            {
                actionList.Add(LockTargetMenuAction.DeleteContact);
            }
            // The menu gets a friend record built from the message's sender fields.
            HKFriendVo friendVo = new HKFriendVo();
            friendVo.player_id = _item.voData.sender_id;
            friendVo.player_name = _item.voData.sender_name;
            friendVo.player_level = _item.voData.sender_level;
            friendVo.player_job = _item.voData.sender_job;
            // The container is reset to the origin before being handed to the menu, together with
            // a close list holding the chat window.
            lockTargetContainer.localPosition = Vector3.zero;
            List<HKUIDefine.WindowType> closeList = new List<HKUIDefine.WindowType>();
            closeList.Add(HKUIDefine.WindowType.ChatWindow);
            ltmWindow.SetData(lockTargetContainer, friendVo, actionList, closeList, 0);
        }
    }
    #endregion
}
