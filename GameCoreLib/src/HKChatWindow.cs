/*
 * Modal chat window that switches among five channel tabs (World, Guild, Team, PM, System) and
 * shows data from the HKChatDataManager singleton in one of two areas: a chat area shared by the
 * four chat tabs, or a notice area for the system tab. Awake names and registers the tabs, and it
 * wires both the mask and the back button to close the window. OnOpen then selects a tab. A tab
 * switch hides every area and then enables and refreshes the one that tab needs. Incoming messages
 * and global events redraw only when the matching tab or area is showing. AnchorChannel and
 * ChatToPlayer let other code jump straight to a channel.
 */
using GameCoreLib;
using ElnoDex;
using LitJson;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using CatLib;

[Hotfix]
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.ChatWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKChatWindow : HKUIWindowBase
{
    /// <summary>
    /// chatArea serves the world, guild, team and private tabs; sysArea is used only by the system
    /// tab.
    /// </summary>
    public HKChatAreaUI chatArea;
    public HKSysNoticeAreaUI sysArea;

    public GameObject maskBg;

    public Transform itemTipContainer;

    public UIButton backBtn;

    public HKUIMenuItem worldChannel;
    public HKUIMenuItem guildChannel;
    public HKUIMenuItem teamChannel;
    public HKUIMenuItem privateChannel;
    public HKUIMenuItem systemChannel;

    private void Awake()
    {
        worldChannel.ChangeName("World");
        guildChannel.ChangeName("Guild");
        teamChannel.ChangeName("Team");
        privateChannel.ChangeName("PM");
        systemChannel.ChangeName("System");

        // These same item references are later compared with currTabItem to decide which area a
        // tab shows.
        AddTabButton(worldChannel);
        AddTabButton(guildChannel);
        AddTabButton(teamChannel);
        AddTabButton(privateChannel);
        AddTabButton(systemChannel);

        UIEventListener.Get(maskBg).onClick += OnMaskClick;
        // The back button and the mask background both close ChatWindow with the same arguments.
        EventDelegate.Add(backBtn.onClick, () =>
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ChatWindow, true);
        });
    }

    public override void OnOpen()
    {
        base.OnOpen();
        // currTabItem keeps its value between opens, so reopening returns to the last tab; world
        // is used only when no tab has been selected yet.
        SelectTab(currTabItem != null ? currTabItem : worldChannel);
    }

    protected override void RegisterEvent()
    {
        base.RegisterEvent();
        // When a contact is picked in the contacts panel, the stored private-chat record for that
        // player id is preferred, so existing history appears; otherwise the event's own data is
        // shown. Nothing happens while the chat area is hidden or when the payload is not
        // HKContactsData.
        this.OnEvent(HKDispatcherEventDefine.Global_Chat_Contacts_Select_Player_Event, delegate (object obj)
        {
            if (chatArea.gameObject.activeInHierarchy)
            {
                HKContactsData contactsData = obj as HKContactsData;
                if (contactsData == null) return;

                HKContactsData privateContactData = null;
                HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().privateChatData.TryGetValue(contactsData.player_id, out privateContactData);
                chatArea.Refresh(privateContactData != null ? privateContactData : contactsData);
            }
        });
        this.OnEvent(HKDispatcherEventDefine.Global_Chat_Guild_Member_List_Back_Event, delegate (object obj)
        {
            // The guild member list arrives asynchronously after HKContactsUI requests it, and it
            // is passed on only while the chat area is showing the private channel.
            if (chatArea.gameObject.activeInHierarchy && chatArea.talk_channel == HKSocialDefine.ChatChannel.Private)
            {
                List<GuildManageItemModel> guildMembers = obj as List<GuildManageItemModel>;
                if (guildMembers == null) return;

                chatArea.contactsUI.ShowGuildMembers(guildMembers);
            }
        });
    }

    /// <summary>
    /// Called for each incoming message, and redraws only when the message's channel matches the
    /// current tab. Messages for other tabs appear once that tab is opened, since the tab switch
    /// reloads from the data manager. Channels not listed here are ignored.
    /// </summary>
    public void Refresh(HKChatVo _data)
    {
        HKSocialDefine.ChatChannel channel = _data.channel;
        switch (channel)
        {
            case HKSocialDefine.ChatChannel.SysNotice:
                if (currTabItem == systemChannel) sysArea.Refresh();
                break;
            case HKSocialDefine.ChatChannel.WorldChat:
                if (currTabItem == worldChannel) chatArea.Refresh(HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().worldChatData);
                break;
            case HKSocialDefine.ChatChannel.GuildChat:
                if (currTabItem == guildChannel) chatArea.Refresh(HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().guildChatData);
                break;
            case HKSocialDefine.ChatChannel.TeamChat:
                if (currTabItem == teamChannel) chatArea.Refresh(HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().teamChatData);
                break;
            case HKSocialDefine.ChatChannel.Private:
                if (currTabItem == privateChannel)
                {
                    // The other party is the sender unless the hero sent the message, in which
                    // case it is the receiver; e.g. hero id 5 sending to id 9 gives cId 9.
                    int cId = _data.sender_id;
                    if (cId == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id)
                        cId = _data.receive_id;

                    HKContactsData contactsData = HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().GetContactByPlayerId(cId);

                    chatArea.RefreshPrivate(contactsData.player_name);
                }
                break;
        }
    }

    //************************
    //***********点击相关方法********
    //************************
    public override void OnTabButtonClick(HKUIMenuItem _menuClickItem)
    {
        base.OnTabButtonClick(_menuClickItem);

        // Everything is hidden first so that only the area for the chosen tab ends up active; the
        // contacts panel also starts hidden after every switch.
        chatArea.gameObject.SetActive(false);
        chatArea.contactsUI.gameObject.SetActive(false);
        sysArea.gameObject.SetActive(false);

        if (currTabItem == worldChannel)
        {
            chatArea.gameObject.SetActive(true);
            chatArea.Refresh(HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().worldChatData);
        }
        else if (currTabItem == guildChannel)
        {
            chatArea.gameObject.SetActive(true);
            chatArea.Refresh(HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().guildChatData);
        }
        else if (currTabItem == teamChannel)
        {
            chatArea.gameObject.SetActive(true);
            chatArea.Refresh(HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().teamChatData);
        }
        else if (currTabItem == privateChannel)
        {
            chatArea.gameObject.SetActive(true);
            // The private tab opens with an empty player name and the flag true, whereas
            // ChatToPlayer below passes a real name with false.
            chatArea.ChatToPlayer(string.Empty, true);
        }
        else if (currTabItem == systemChannel)
        {
            sysArea.gameObject.SetActive(true);
            sysArea.Refresh();
        }
    }

    //外界锚定切换窗口
    public void AnchorChannel(HKSocialDefine.ChatChannel _channel)
    {
        // Each channel goes through OnTabButtonClick, so the same areas are shown as for a user
        // click; unlisted channels do nothing.
        switch (_channel)
        {
            case HKSocialDefine.ChatChannel.SysNotice:
                OnTabButtonClick(systemChannel);
                break;
            case HKSocialDefine.ChatChannel.WorldChat:
                OnTabButtonClick(worldChannel);
                break;
            case HKSocialDefine.ChatChannel.GuildChat:
                OnTabButtonClick(guildChannel);
                break;
            case HKSocialDefine.ChatChannel.Private:
                OnTabButtonClick(privateChannel);
                break;
            case HKSocialDefine.ChatChannel.TeamChat:
                OnTabButtonClick(teamChannel);
                break;
        }
    }

    public void ChatToPlayer(string playerName)
    {
        // The tab switch comes first because it calls chatArea.ChatToPlayer with an empty name;
        // the named call that follows is applied last.
        AnchorChannel(HKSocialDefine.ChatChannel.Private);
        chatArea.ChatToPlayer(playerName, false);
    }

    //************************
    //***********点击相关方法********
    //************************
    public void OnMaskClick(GameObject go)
    {
        // This is the same close call used by the back button.
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ChatWindow, true);
    }
}
