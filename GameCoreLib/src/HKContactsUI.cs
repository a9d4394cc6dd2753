/*
 * Contacts side panel with Recent, Friend and Guild tabs that fills a scrolling list of
 * HKContactsItem rows and announces the chosen contact as a global select-player event. Friend and
 * recent data are read from HKChatDataManager right away, while guild data is requested from the
 * server and arrives later through ShowGuildMembers. Realign stores the list, hands it to
 * scrollContent and, when the list is ready, restores the earlier index and, if autoSelect is set,
 * reselects that row. Selecting a row ensures a private-chat record exists for the player and
 * copies level and gs into it before the event is sent.
 */
using GameCoreLib;
using ElnoDex;
using System.Collections.Generic;
using UnityEngine;
using CatLib;
using XLua;

[Hotfix]
public class HKContactsUI : MonoBehaviour
{
    public UIButton closeBtn;

    public HKUIMenuItem guildTab;
    public HKUIMenuItem friendsTab;
    public HKUIMenuItem recommendTab;

    /// <summary>
    /// Last selected row; its index is carried over to the next Realign.
    /// </summary>
    private HKContactsItem currItem;
    public UISprite selectSp;

    public AdvenceListContent scrollContent;

    public UILabel tipLabel;

    private List<HKContactsData> dataList;

    private HKUIMenuItem currTab;

    /// <summary>
    /// Set on each tab switch and read later inside the list's ready callback.
    /// </summary>
    private bool autoSelect;
    private void Awake()
    {
        EventDelegate.Add(closeBtn.onClick, () => 
        {
            gameObject.SetActive(false);
        });

        guildTab.ChangeName("Guild");
        friendsTab.ChangeName("Friend");
        recommendTab.ChangeName("Recent");

        guildTab.labelName.color = HKFontColorDefine.ToRGBColor(HKFontColorDefine.H_99ADE5);
        friendsTab.labelName.color = HKFontColorDefine.ToRGBColor(HKFontColorDefine.H_99ADE5);
        recommendTab.labelName.color = HKFontColorDefine.ToRGBColor(HKFontColorDefine.H_99ADE5);

        guildTab.m_click = OnTabClick;
        friendsTab.m_click = OnTabClick;
        recommendTab.m_click = OnTabClick;

        scrollContent.item.gameObject.SetActive(false);
        selectSp.enabled = false;

        // Realign later replaces this onReady handler with its own callback.
        scrollContent.onItemClick = OnBaseItemClick;
        scrollContent.onReady = OnReady;

        tipLabel.text = "Select a contact";
    }

    /// <summary>
    /// Index 0 means recent, 1 friends and 2 guild; any other value does nothing. This overload
    /// always auto-selects.
    /// </summary>
    public void SelectTab(int _ind)
    {
        if (_ind == 0) OnTabClick(recommendTab);
        else if (_ind == 1) OnTabClick(friendsTab);
        else if (_ind == 2) OnTabClick(guildTab);
    }

    public void SelectTab(int _ind,bool _autoSelect)
    {
        if (_ind == 0) OnTabClick(recommendTab,_autoSelect);
        else if (_ind == 1) OnTabClick(friendsTab,_autoSelect);
        else if (_ind == 2) OnTabClick(guildTab,_autoSelect);
    }
    //选中页签
    private void OnTabClick(HKUIMenuItem _tab)
    {
        OnTabClick(_tab, true);
    }
    private void OnTabClick(HKUIMenuItem _tab,bool _autoSelect)
    {
        // Stored before the list refresh because the ready callback reads it only after the list
        // has been rebuilt.
        autoSelect = _autoSelect;
        //清除上个页签状态
        if (currTab != null)
        {
            currTab.ChangeSelected(false);
            currTab.labelName.color = HKFontColorDefine.ToRGBColor(HKFontColorDefine.H_99ADE5); 
        }
        currTab = _tab;
        currTab.ChangeSelected(true);
        currTab.labelName.color = HKFontColorDefine.ToRGBColor(HKFontColorDefine.H_C7E9EF);

        //根据当前页签获取数据
        if (currTab == guildTab)
        {
            //由于公会成员功能的获取异步性，下面两句点击事件时同步执行，功能那边会有影响，所以先执行下面的方法进行赋值
            Realign(new List<HKContactsData>());
            // The reply arrives as a global guild member list event, which HKChatWindow forwards
            // to ShowGuildMembers.
            HKRequestManager.getInstance().GuildGetMemberList();
        }
        else if (currTab == friendsTab)
        {
            Realign(HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().GetFriendsContactsData());
        }
        else if (currTab == recommendTab)
        {
            Realign(HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().GetRecommendContactsData());
        }
    }

    //显示公会成员
    public void ShowGuildMembers(List<GuildManageItemModel> memberList)
    {
        // Replies that arrive after the user has left the guild tab are dropped.
        if (currTab != guildTab) return;

        List<HKContactsData> guildContacts = new List<HKContactsData>();
        for (int dInd = 0; dInd < memberList.Count;dInd++ )
        {
            GuildManageItemModel m = memberList[dInd];
            // The hero is skipped, and every other member becomes a private-channel contact built
            // from that member's fields.
            if (m.id== HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id) continue;
            HKContactsData data = new HKContactsData(HKSocialDefine.ChatChannel.Private);
            data.player_id = m.id;
            data.player_name = m.MemberName;
            data.vipLevel = m.vipGrade;
            data.player_level = m.grade;
            data.player_gs = m.fightNum;
            data.player_job = (HKSpriteDefine.HKPlayerState)m.job;
            guildContacts.Add(data);
        }
        Realign(guildContacts);
    }

    //直接传入List重排
    public void Realign(List<HKContactsData> _contacts)
    {
        dataList = _contacts;
        Realign();
    }
    //根据当前数据进行重排
    public void Realign()
    {
        //暂存不刷新数据前item的Index
        int oldIndex = 0;
        if (currItem != null)
        {
            // A negative result is clamped to 0 below, so the first row is used instead.
            oldIndex = scrollContent.GetIndex(currItem);
        }
        if (oldIndex < 0) oldIndex = 0;
        // The previously selected contact is marked as read before the list is rebuilt.
        if (currItem != null && currItem.data != null)
        currItem.data.SetReadState(true);

        selectSp.enabled = false;
        List<object> items = new List<object>();
        for (int dInd = 0; dInd < dataList.Count;dInd++)
        {
            items.Add(dataList[dInd]);
        }
        scrollContent.setData(items);
        // The closure captures oldIndex. For example, if row 3 was selected, the new list scrolls
        // to index 3 and, when autoSelect is set, clicks row 3 again; no click happens when
        // GetItem returns null.
        scrollContent.onReady = () =>
        {
            scrollContent.index = oldIndex;
            BaseListItem readyItem = scrollContent.GetItem(oldIndex);
            if(autoSelect && readyItem != null)
            OnBaseItemClick(readyItem);
        };
    }
    private void OnBaseItemClick(BaseListItem _baseItem)
    {
        HKContactsItem _item = _baseItem as HKContactsItem;

        OnItemClick(_item, true);
    }
    private void OnItemClick(HKContactsItem _item, bool _mouseClick)
    {
        currItem = _item;

        // The selection sprite is moved to the clicked row's local position.
        selectSp.transform.localPosition = currItem.transform.localPosition;
        selectSp.enabled = true;

        HKContactsData fChatData = null;

        //不存在添加
        if (!HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().privateChatData.TryGetValue(currItem.data.player_id,out fChatData))
        {
            fChatData = new HKContactsData(HKSocialDefine.ChatChannel.Private);
            fChatData.player_id = currItem.data.player_id;
            fChatData.player_job = currItem.data.player_job;
            fChatData.player_name = currItem.data.player_name;
            HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().privateChatData.Add(fChatData.player_id, fChatData);
        }

        //由于推荐栏不含等级，职业及战力的数据，所以在使用私聊数据获取前，先赋值数据
        fChatData.player_level = currItem.data.player_level;
        fChatData.player_gs = currItem.data.player_gs;

        // HKChatWindow handles this event by refreshing its chat area with the record.
        CatLib.App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_Chat_Contacts_Select_Player_Event, fChatData);
    }

    //列表添加完成后调用
    private void OnReady()
    {
        // Selects the row at the current index without checking autoSelect.
        BaseListItem _item = scrollContent.GetItem(scrollContent.index);
        //如果添加前有选择项，添加完成后应继续选择
        if (_item != null)
        {
            OnItemClick(_item as HKContactsItem,false);
        }
    }

    //根据玩家id锚定玩家
    public void AnchorPlayer(int playerID)
    {
        // Only moves scrollContent.index to the first row whose player id matches and does not
        // select it. With no match the index is unchanged, and the local currItem leaves the field
        // untouched.
        List<BaseListItem> itemList = scrollContent.getItemList();
        HKContactsItem currItem = null;
        for (int dInd = 0; dInd < itemList.Count;dInd++ )
        {
            currItem = itemList[dInd] as HKContactsItem;
            if (currItem != null && currItem.data.player_id == playerID)
            {
                scrollContent.index = dInd;
                break;
            }
        }
    }

    public void RefreshPrivateContactData(HKContactsData _data)
    {
        // Hands the contact data to scrollContent so it can redraw the matching row.
        scrollContent.RefReshItem(_data);
    }
}
