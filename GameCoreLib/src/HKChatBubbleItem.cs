/*
 * Renders one chat message as a bubble: SetData takes a HKChatVo, fills either the system-tip view
 * or the player view, then calls Realign to mirror, position and size the widgets. Messages from
 * the local hero are aligned right by rotating the whole item 180 degrees around Y and turning its
 * labels back; other players' messages stay left; system tips are centered and skip layout. For
 * voice messages, Update polls every fifth frame to fill in the duration and to switch the playing
 * animation on or off by comparing with HKChatDataManager's playing_fileId. Awake wires clicks on
 * the head, the content links and the voice icon to a delegate, a link handler and voice playback.
 */
using UnityEngine;

public class HKChatBubbleItem : MonoBehaviour
{
    /// <summary>
    /// 聊天消息容器
    /// </summary>
    public GameObject chatGo;
    /// <summary>
    /// 玩家头像
    /// </summary>
    public UISprite headIcon;
    /// <summary>
    /// 玩家等级标签
    /// </summary>
    public UILabel levelLabel;
    /// <summary>
    /// 玩家VIP等级标签
    /// </summary>
    public UILabel vipLabel;
    /// <summary>
    /// 玩家名字
    /// </summary>
    public UILabel playerNameLabel;
    /// <summary>
    /// 聊天内容
    /// </summary>
    public UILabel contentLabel;

    /// <summary>
    /// 录音图标
    /// </summary>
    public UISprite recorderSp;
    /// <summary>
    /// 正在播放图标
    /// </summary>
    public UISpriteAnimation spriteAnim;
    /// <summary>
    /// 录音时间
    /// </summary>
    public UILabel recorderTimeLabel;
    /// <summary>
    /// 背景
    /// </summary>
    public UISprite background;

    /// <summary>
    /// 系统消息容器
    /// </summary>
    public GameObject msgGo;
    /// <summary>
    /// 系统消息内容
    /// </summary>
    public UILabel msgLabel;
    /// <summary>
    /// 系统消息背景
    /// </summary>
    public UISprite msgBg;

    /// <summary>
    /// 当前聊天信息的对齐模式
    /// </summary>
    public ChatBubbleStyle alignStyle = ChatBubbleStyle.Left;

    /// <summary>
    /// Callback signature for head icon clicks; it receives the bubble so the listener can read its
    /// voData.
    /// </summary>
    public delegate void OnHeadIconClickDelegate(HKChatBubbleItem _item);

    /// <summary>
    /// Optional; OnHeadClick does nothing while it is null.
    /// </summary>
    public OnHeadIconClickDelegate onHeadIconClick;

    /// <summary>
    /// Message last passed to SetData; Update, Realign and the click handlers all read it, so
    /// SetData must run before the first Update or any click.
    /// </summary>
    public HKChatVo voData;

    /// <summary>
    /// Registers NGUI click listeners; headIcon, contentLabel and recorderSp must already be
    /// assigned when the object wakes.
    /// </summary>
    void Awake()
    {
        UIEventListener.Get(headIcon.gameObject).onClick = OnHeadClick;
        UIEventListener.Get(contentLabel.gameObject).onClick = OnUrlClick;
        UIEventListener.Get(recorderSp.gameObject).onClick = OnVoiceClick;
    }

    void Update()
    {
        // Runs only every fifth frame and only for voice messages, so the duration and
        // playing-state checks cost little per frame.
        if (Time.frameCount % 5 == 0 && voData.chatType == HKSocialDefine.ChatType.Voice)
        {
            //计算录音长度
            if (string.IsNullOrEmpty(recorderTimeLabel.text))
            {
                // The duration may not be known yet when SetData runs; while the manager returns
                // -1 the label stays empty and this check repeats on later polls. E.g. 3.2 seconds
                // rounds up to 4 and shows as 4'.
                int lenght = Mathf.CeilToInt(HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().GetVoiceLenght(voData.voice_id));
                if (lenght != -1)
                {
                    recorderTimeLabel.text = string.Format("{0}'", lenght);
                }
            }
            // Compares this message's voice file with the one the manager is playing; the enabled
            // checks make each switch happen once rather than on every poll.
            if (voData.voice_fileId == HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().playing_fileId)
            {
                if (!spriteAnim.enabled)
                {
                    spriteAnim.enabled = true;
                    // The animation frame prefix depends on which side the bubble sits.
                    if (alignStyle == ChatBubbleStyle.Left)
                    {
                        spriteAnim.namePrefix = "DC_UI_Com_Chat_Yuyin_B_Wo_0";
                    }
                    else
                    {
                        spriteAnim.namePrefix = "DC_UI_Com_Chat_Yuyin_B_0";
                    }
                }
            }
            else
            {
                // When this file is no longer the one playing, stop the animation and put back the
                // static voice sprite for this side.
                if (spriteAnim.enabled)
                {
                    spriteAnim.enabled = false;
                    if (alignStyle == ChatBubbleStyle.Left)
                    {
                        spriteAnim.GetComponent<UISprite>().spriteName = "DC_UI_Com_Chat_Yuyin_Wo";
                    }
                    else
                    {
                        spriteAnim.GetComponent<UISprite>().spriteName = "DC_UI_Com_Chat_Yuyin";
                    }
                }
            }
        }
    }

    /// <summary>
    /// Asks the chat data manager to play this message's voice file; the bubble's animation then
    /// follows through Update.
    /// </summary>
    void OnVoiceClick(GameObject go)
    {
        HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().PlayVoice(voData.voice_fileId);
    }

    void OnHeadClick(GameObject go)
    {
        if(onHeadIconClick != null)
        {
            onHeadIconClick(this);
        }
    }

    /// <summary>
    /// Fills the bubble for a new message. Coroutines on this component are stopped first so none
    /// keep acting on the previous message.
    /// </summary>
    public void SetData(HKChatVo _vo)
    {
        StopAllCoroutines();
        voData = _vo;
        // System tips use the separate msgGo view with a fixed color and Center alignment, which
        // makes Realign return without laying anything out.
        if (voData.isSystemTip)
        {
            chatGo.SetActive(false);
            msgGo.SetActive(true);
            msgLabel.text = string.Format("[{0}]{1}[-]", HKFontColorDefine.H_99ADE5, voData.raw_content);
            alignStyle = ChatBubbleStyle.Center;
        }
        else
        {
            chatGo.SetActive(true);
            msgGo.SetActive(false);
            // Voice messages show the recorder icon and set the background to a tiny alpha; the
            // duration is filled now if the manager already knows it, otherwise it is left empty
            // for Update to fill.
            if (voData.isVoice)
            {
                recorderSp.gameObject.SetActive(true);
                background.alpha = 0.003921569f;
                //计算录音长度
                int lenght = Mathf.CeilToInt(HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().GetVoiceLenght(voData.voice_id));
                if (lenght != -1)
                {
                    recorderTimeLabel.text = string.Format("{0}'", lenght);
                }
                else
                {
                    recorderTimeLabel.text = string.Empty;
                }
            }
            else
            {
                // isVoice is false in this branch, so this always hides the recorder icon.
                recorderSp.gameObject.SetActive(voData.isVoice);
                background.alpha = 1;
                recorderTimeLabel.text = string.Empty;
            }

            // The head icon is chosen from the sender's job.
            string headIconId = HKIconDefine.getHeadIconByOcc((int)voData.sender_job);
            HKIconManager.SetImage(headIcon, HKAtlasDefine.COMMON_ICON_N, headIconId, false);
            // Width and ResizeHeight are set before the text so that ProcessText wraps at 360 and
            // Realign can count lines from the resulting height.
            contentLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
            contentLabel.width = 360;
            string text = HKFontColorDefine.GetChatColorByChannel(voData.channel);
            string channelName = HKSocialDefine.GetAdvChannelName(voData.channel);

            // A sender id equal to the local hero's id marks the player's own message: right
            // alignment, with the name before the channel tag; other senders get left alignment
            // with the channel tag first.
            if (voData.sender_id == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id)
            {
                contentLabel.text = string.Format("[{0}]{1}[-]", HKFontColorDefine.GetChatColorByChannel(voData.channel), voData.raw_content);
                alignStyle = ChatBubbleStyle.Right;
                playerNameLabel.text = string.Format("[{0}]{1}[-][{2}]【{3}】[-]", HKFontColorDefine.H_00ffff, voData.sender_name, text, channelName);
                // Voice bubbles show no text, so the colored content assigned above is replaced.
                if (voData.isVoice)
                {
                    contentLabel.text = string.Empty;
                }
            }
            else
            {
                contentLabel.text = string.Format("[{0}]{1}[-]", HKFontColorDefine.GetChatColorByChannel(voData.channel), voData.raw_content);
                alignStyle = ChatBubbleStyle.Left;
                playerNameLabel.text = string.Format("[{0}]【{1}】[-][{2}]{3}[-]", text, channelName, HKFontColorDefine.H_00ffff, voData.sender_name);
                if (voData.isVoice)
                {
                    contentLabel.text = string.Empty;
                }
            }

            // The VIP label appears only for a level above zero; Realign then places the name
            // after it.
            if (voData.vipLevel > 0)
            {
                vipLabel.gameObject.SetActive(true);
                vipLabel.text = voData.vipLevel.ToString();
            }
            else
            {
                vipLabel.gameObject.SetActive(false);
            }
            levelLabel.text = voData.sender_level + string.Empty;
            // Updates the label's measured height now, because Realign reads contentLabel.height
            // straight away.
            contentLabel.ProcessText();
        }
        Realign();
    }

    /// <summary>
    /// Lays out the widgets for alignStyle. It must run after the content text is set, since the
    /// line count and the head position come from the label's current height.
    /// </summary>
    public void Realign()
    {
        // System tips keep their layout untouched.
        if (alignStyle == ChatBubbleStyle.Center)
        {
            return;
        }

        int height = 1;

        switch (alignStyle)
        {
            // Right mirrors the whole item by rotating it 180 degrees around Y; each label is
            // turned back by the same rotation so it reads normally, and the pivots move to the
            // right edge.
            case ChatBubbleStyle.Right:
                transform.localRotation = Quaternion.Euler(new Vector3(0, -180, 0));

                playerNameLabel.transform.localRotation = Quaternion.Euler(new Vector3(0, -180, 0));
                playerNameLabel.pivot = UIWidget.Pivot.Right;

                levelLabel.transform.localRotation = Quaternion.Euler(new Vector3(0, -180, 0));
                vipLabel.transform.localRotation = Quaternion.Euler(new Vector3(0, -180, 0));

                contentLabel.pivot = UIWidget.Pivot.BottomRight;
                contentLabel.transform.localRotation = Quaternion.Euler(new Vector3(0, -180, 0));

                HKIconManager.SetImage(background, HKAtlasDefine.COMMON_ICON, "DC_UI_Com_duihuaneirong_wo_BG", false);

                recorderSp.pivot = UIWidget.Pivot.BottomRight;
                recorderSp.transform.localRotation = Quaternion.Euler(new Vector3(0, -180, 0));
                recorderSp.spriteName = "DC_UI_Com_Chat_Yuyin_Wo_BG";
                recorderTimeLabel.transform.localRotation = Quaternion.Euler(Vector3.zero);
                // Voice-only placement and a reset of the animation state; Update turns the
                // animation back on if this file is playing.
                if (recorderSp.gameObject.activeSelf)
                {
                    recorderSp.transform.localPosition = new Vector3(-170, -8, 0);
                    recorderTimeLabel.transform.localPosition = new Vector3(-56, 28, 0);
                    spriteAnim.enabled = false;
                    spriteAnim.namePrefix = "DC_UI_Com_Chat_Yuyin_B_Wo_0";
                    spriteAnim.transform.localPosition = new Vector3(-39, 28, 0);
                    spriteAnim.GetComponent<UISprite>().spriteName = "DC_UI_Com_Chat_Yuyin_Wo";
                }
                break;
            // Left restores zero rotation, left pivots and the sprites for this side.
            case ChatBubbleStyle.Left:
                transform.localRotation = Quaternion.Euler(Vector3.zero);

                playerNameLabel.transform.localRotation = Quaternion.Euler(Vector3.zero);
                playerNameLabel.pivot = UIWidget.Pivot.Left;

                levelLabel.transform.localRotation = Quaternion.Euler(Vector3.zero);
                vipLabel.transform.localRotation = Quaternion.Euler(Vector3.zero);

                contentLabel.pivot = UIWidget.Pivot.BottomLeft;
                contentLabel.transform.localRotation = Quaternion.Euler(Vector3.zero);
                HKIconManager.SetImage(background, HKAtlasDefine.COMMON_ICON, "DC_UI_Com_duihuaneirong_BG", false);

                recorderSp.pivot = UIWidget.Pivot.BottomLeft;
                recorderSp.transform.localRotation = Quaternion.Euler(Vector3.zero);
                recorderSp.spriteName = "DC_UI_Com_Chat_Yuyin_BG";
                recorderTimeLabel.transform.localRotation = Quaternion.Euler(Vector3.zero);
                if (recorderSp.gameObject.activeSelf)
                {
                    recorderSp.transform.localPosition = new Vector3(-170, -8, 0);
                    recorderTimeLabel.transform.localPosition = new Vector3(52, 25, 0);
                    spriteAnim.enabled = false;
                    spriteAnim.namePrefix = "DC_UI_Com_Chat_Yuyin_B_0";
                    spriteAnim.transform.localPosition = new Vector3(20, 28, 0);
                    spriteAnim.GetComponent<UISprite>().spriteName = "DC_UI_Com_Chat_Yuyin";
                }
                break;
            case ChatBubbleStyle.Center:
                transform.localRotation = Quaternion.Euler(Vector3.zero);
                break;
            default:
                break;
        }
        // The name sits 30 units right of the VIP label when that label is shown, e.g. VIP at x=40
        // gives x=70; otherwise it uses a fixed x of 35.
        if (voData.vipLevel > 0)
        {
            playerNameLabel.transform.localPosition = new Vector3(vipLabel.transform.localPosition.x + 30, 15, 0);
        }
        else
        {
            playerNameLabel.transform.localPosition = new Vector3(35, 15, 0);
        }

        // Estimates the line count as label height over line height, rounded up. E.g. height 60
        // with fontSize 24 and spacingY 6 gives ceil(60/30)=2 lines; a result of 0 from an empty
        // label counts as one line.
        height = Mathf.CeilToInt((float)contentLabel.height / (contentLabel.fontSize + contentLabel.spacingY));
        if (height == 0) height = 1;

        // One line: the label resizes freely to the text width and aligns to its pivot side.
        // Several lines: it wraps at 360 and aligns left.
        if (height == 1)
        {
            contentLabel.overflowMethod = UILabel.Overflow.ResizeFreely;
            contentLabel.alignment = contentLabel.pivot == UIWidget.Pivot.BottomLeft ? NGUIText.Alignment.Left : NGUIText.Alignment.Right;
        }
        else
        {
            contentLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
            contentLabel.width = 360;
            contentLabel.alignment = NGUIText.Alignment.Left;
        }

        // The head icon goes above the content at y = 20 + label height + 14, e.g. a 30-high label
        // gives 64; its x is kept.
        contentLabel.transform.localPosition = new Vector3(-160f, 20f, 0);
        float uiPosY = contentLabel.transform.localPosition.y + contentLabel.height + 14f;
        headIcon.transform.localPosition = new Vector3(headIcon.transform.localPosition.x, uiPosY, 0f);

        // Colliders are resized after layout so the clickable areas match the final label and
        // recorder sizes.
        contentLabel.ResizeCollider();
        recorderSp.ResizeCollider();
    }

    /// <summary>
    /// Handles taps on links in the content text. A link is read as three '|'-separated fields: a
    /// ChatType number, then two arguments.
    /// </summary>
    void OnUrlClick(GameObject go)
    {
        string url = contentLabel.GetUrlAtPosition(UICamera.lastWorldPosition);
        if (string.IsNullOrEmpty(url))
        {
            return;
        }

        HKDebug.Log("URL:" + url);

        string[] args = url.Split('|');
        if (args.Length != 3)
        {
            HKDebug.LogOrange("连接格式错误");
        }
        // The first field selects the action and must be an integer naming a ChatType.
        HKSocialDefine.ChatType chatType = (HKSocialDefine.ChatType)int.Parse(args[0]);
        switch (chatType)
        {
            case HKSocialDefine.ChatType.NormalChat:
                break;
            case HKSocialDefine.ChatType.ItemData:
                // Item links show the item attached to this message, not anything in the link
                // text; without one nothing opens.
                if (voData.itemData == null)
                {
                    break;
                }
                //查看 别人的装备 物品信息
                HKChatWindow chatWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKChatWindow>(HKUIDefine.WindowType.ChatWindow, false);
                // The tip opens only while the chat window exists, because it is parented under
                // that window's itemTipContainer at x=960 with its scale reset to one.
                if (chatWindow != null)
                {
                    HKOtherHeroItemTip tipWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance()
                        .OpenWindow<HKOtherHeroItemTip>(HKUIDefine.WindowType.OtheroHeroEquipItemTipWindow, false);
                    if(tipWindow != null)
                    {
                        // Closing the tip closes its window through the UI manager.
                        tipWindow.OnItemTipClose = () =>
                        {
                            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.OtheroHeroEquipItemTipWindow, true);
                        };
                        tipWindow.transform.parent = chatWindow.itemTipContainer;
                        tipWindow.transform.localScale = Vector3.one;
                        tipWindow.transform.localPosition = new Vector3(960, 0, 0);
                        tipWindow.ShowFullScreenMask(true);
                        tipWindow.SetData(null, voData.itemData);
                    }
                }
                break;
            case HKSocialDefine.ChatType.MailData:
                break;
            case HKSocialDefine.ChatType.PlayerData:
                break;
            case HKSocialDefine.ChatType.TeamInvite:
                // Team invites take the team type from the second field and an integer from the
                // third; e.g. fields type|2|57 call RequestTeamJoin((TeamType)2, 57).
                HKRequestTeamManager.RequestTeamJoin((HKTeamDefine.TeamType)int.Parse(args[1]), int.Parse(args[2]));
                break;
        }

    }
}
