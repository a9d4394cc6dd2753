using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The wonderful activities' and the merge-server event's hubs and the chat
// picker, through the running game: the menu's buttons, the hubs' tabs and the
// chat's channels, each clicked as the host clicks.
[Collection("data")]
public class ActivityHubTests
{
    private static HKUIManager Ui
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    internal static HKMenuWindow Menu
    {
        get { return Ui.GetWindow<HKMenuWindow>(HKUIDefine.WindowType.MenuWindow); }
    }

    private static void Click(Component button)
    {
        UICamera.Notify(button.gameObject, "OnClick", null);
        Link.Frames(2);
    }

    /// <summary>
    /// A hub's child window as the host reaches it: the menu's button of the hub, then the hub's tab
    /// of that module (the hubs are these windows' only way in).
    /// </summary>
    internal static T TabWindow<T>(HKMenuButtonControl _hubButton, HKUIDefine.WindowType _hub, HKModuleDefine.moduleType _tab, HKUIDefine.WindowType _child) where T : HKUIWindowBase
    {
        Click(_hubButton);
        Click(Ui.GetWindow<HKUIWindowBase>(_hub).GetComponentsInChildren<HKUIMenuItem>().First(t => t.moduleType == _tab));
        return Ui.GetWindow<T>(_child);
    }

    /// <summary>
    /// Rows of the data file: the merge-server consecutive recharge's two tiers of round 1, the
    /// super exchange's one good of day 1, round 1, and the friends module's name (the friends
    /// window's title).
    /// </summary>
    public static void AddRows(Microsoft.Data.Sqlite.SqliteConnection c)
    {
        JoinRows.Row(c, "model_open", "model_id", (int)HKModuleDefine.moduleType.FriendsLists, "model_name_i18n", "Friends", "model_pic", "", "tip_title_i18n", "");
        JoinRows.Row(c, "recharge_lianxu_hefu", "id", 4301, "days", 1, "diamond_limit", 60, "reward_items", "", "avatar", "", "ui_postion", "", "ui_angle", "", "ui_scale", "", "open_round", 1);
        JoinRows.Row(c, "recharge_lianxu_hefu", "id", 4302, "days", 3, "diamond_limit", 60, "reward_items", "", "avatar", "", "ui_postion", "", "ui_angle", "", "ui_scale", "", "open_round", 1);
        JoinRows.Row(c, "super_exchange_hefu", "id", 4401, "day", 1, "round", 1, "coin_type", 15, "coin_num", 10, "num", 2, "show_item_id", 9001, "reward_items", "");
    }

    // A hub's tabs (their modules, in order), and those of them in _windows clicked in turn: the
    // window each opened, shown in the hub's content.
    private static void TabsOpen(GameObject _content, UIGrid _tabs, HKModuleDefine.moduleType[] _modules, Dictionary<HKModuleDefine.moduleType, HKUIDefine.WindowType> _windows)
    {
        HKUIMenuItem[] tabs = _tabs.GetComponentsInChildren<HKUIMenuItem>();
        Assert.Equal(_modules, tabs.Select(t => t.moduleType));
        foreach (HKUIMenuItem tab in tabs.Where(t => _windows.ContainsKey(t.moduleType)))
        {
            Click(tab);
            HKUIDefine.WindowType child = _windows[tab.moduleType];
            Assert.True(Ui.IsOpen(child), tab.moduleType + " opened no " + child);
            Assert.Same(_content.transform, Ui.GetWindow<HKUIWindowBase>(child).transform.parent);
        }
    }

    [Fact]
    public void TheWonderfulActivitiesTabsOpenTheirWindowsAndTheHubCloses()
    {
        RunningGame.InCity();
        // The server's open-service activities: cumulative recharge (round 1) and consecutive recharge.
        Link.Send(109101, (byte)2, 1, (byte)1, 0, "", "", 1, 2, (byte)1, 0, "", "", 1);
        Click(Menu.wonderfActivityBtn);
        HKWonderfulActivityWindow hub = Ui.GetWindow<HKWonderfulActivityWindow>(HKUIDefine.WindowType.WonderfulActivityWindow);
        Assert.True(Ui.IsOpen(HKUIDefine.WindowType.WALeiChongHaoLiWindow));

        // Every tab shows; the daily rebate's is not clicked (RechargeStateTests claims its days).
        var windows = new Dictionary<HKModuleDefine.moduleType, HKUIDefine.WindowType>
        {
            { HKModuleDefine.moduleType.WA_LeiChongHaoLi, HKUIDefine.WindowType.WALeiChongHaoLiWindow },
            { HKModuleDefine.moduleType.WA_LeiXiaoHaoLi, HKUIDefine.WindowType.WALeiChongHaoLiWindow },
            { HKModuleDefine.moduleType.WA_ChuJiLianChong, HKUIDefine.WindowType.WALianChongHaoLiWindow },
            { HKModuleDefine.moduleType.WA_ZhongJiLianChong, HKUIDefine.WindowType.WALianChongHaoLiWindow },
            { HKModuleDefine.moduleType.WA_GaoJiLianChong, HKUIDefine.WindowType.WALianChongHaoLiWindow },
            { HKModuleDefine.moduleType.WA_XingYunChouJiang, HKUIDefine.WindowType.WAXingYunChouJiangWindow },
        };
        TabsOpen(hub.rightContent, hub.tabGrid, windows.Keys.Append(HKModuleDefine.moduleType.WA_DailyRebate).ToArray(), windows);

        // Closing checks the menu's dot, the rebate days among it.
        string thrown = ReturningPlayerTests.Exceptions(() => Click(hub.closeBtn));
        Assert.Equal(string.Empty, thrown);
        Assert.False(Ui.IsOpen(HKUIDefine.WindowType.WonderfulActivityWindow));
        Assert.False(Ui.IsOpen(HKUIDefine.WindowType.WAXingYunChouJiangWindow));
    }

    [Fact]
    public void TheMergeServerTabsOpenTheirWindows()
    {
        RunningGame.InCity();
        // The server's merge-server activities: consecutive recharge (round 1), cumulative recharge
        // (round 2), the seven-day gifts and the super exchange (day 1, round 1).
        Link.Send(109102, (byte)4, 2, (byte)1, 0, "", "", 1, 3, (byte)1, 0, "", "", 2, 4, (byte)1, 0, "", "", 1, 1, (byte)1, 1, "", "", 1);
        Click(Menu.hefuBtn);
        HKHeFuHuoDongWindow hub = Ui.GetWindow<HKHeFuHuoDongWindow>(HKUIDefine.WindowType.HeFuHuoDongWindow);
        Assert.True(Ui.IsOpen(HKUIDefine.WindowType.HefuSevenDaysGiftView));

        var windows = new Dictionary<HKModuleDefine.moduleType, HKUIDefine.WindowType>
        {
            { HKModuleDefine.moduleType.HeFu_QiRiDengLu, HKUIDefine.WindowType.HefuSevenDaysGiftView },
            { HKModuleDefine.moduleType.HeFu_LeiChong, HKUIDefine.WindowType.HeFuLeiChongWindow },
            { HKModuleDefine.moduleType.HeFu_DuiHuan, HKUIDefine.WindowType.HefuSuperExchangeWindow },
            { HKModuleDefine.moduleType.HeFu_LianChong, HKUIDefine.WindowType.HefuLianChongHaoLiWindow },
        };
        TabsOpen(hub.rightContent, hub.tabGrid, windows.Keys.ToArray(), windows);
        Click(hub.closeBtn);
        Assert.False(Ui.IsOpen(HKUIDefine.WindowType.HefuLianChongHaoLiWindow));
    }

    [Fact]
    public void TheMergeServerExchangeTabFollowsTheExchangeEvent()
    {
        RunningGame.InCity();
        // The super exchange open (day 1, round 1), the consecutive recharge closed.
        Link.Send(109102, (byte)2, 1, (byte)1, 1, "", "", 1, 2, (byte)0);
        Click(Menu.hefuBtn);
        HKHeFuHuoDongWindow hub = Ui.GetWindow<HKHeFuHuoDongWindow>(HKUIDefine.WindowType.HeFuHuoDongWindow);
        HKUIMenuItem[] tabs = hub.tabGrid.GetComponentsInChildren<HKUIMenuItem>(true);
        Assert.True(tabs.Single(t => t.moduleType == HKModuleDefine.moduleType.HeFu_DuiHuan).gameObject.activeSelf);
        Assert.False(tabs.Single(t => t.moduleType == HKModuleDefine.moduleType.HeFu_LianChong).gameObject.activeSelf);
        Click(hub.closeBtn);
    }

    // One chat message as C101011_Chat_Back reads it: a plain text in a channel.
    private static object[] ChatLine(HKSocialDefine.ChatChannel channel, int senderId, string sender, string text)
    {
        return new object[] { (byte)channel, senderId, 500L, sender, (short)12, (byte)1, (byte)0, 0, "", (byte)HKSocialDefine.ChatType.NormalChat, text };
    }

    [Fact]
    public void AfterAPrivateChatTheWorldChannelStillShowsItsLines()
    {
        RunningGame.InCity();
        Link.Clear();
        // The menu's friends, the server's list: Ann (HKFriendInfoCommand's fields), picked at once.
        Click(Menu.friendList);
        Link.Expect(103701);
        Link.Send(103701, (byte)1, (byte)1, 41, "Ann", (byte)1, (short)30, "", "", 0, 0, 0, (byte)0, 900L, 0, 0, (byte)0, "", (byte)1, 0L);
        Link.Frames(2);
        HKFriendsListWindow friends = Ui.GetWindow<HKFriendsListWindow>(HKUIDefine.WindowType.FriendsListsWindow);
        Click(friends.myFriendUI.chatBtn);
        HKChatWindow chat = Ui.GetWindow<HKChatWindow>(HKUIDefine.WindowType.ChatWindow);
        Assert.Equal("Ann", chat.chatArea.receiveLabel.text);
        Assert.True(chat.chatArea.chosePlayerBtn.gameObject.activeInHierarchy);

        // The world channel hides the picker, not the area.
        Click(chat.worldChannel);
        Link.Send(101011, ChatLine(HKSocialDefine.ChatChannel.WorldChat, 900, "Bo", "hello world"));
        Assert.True(chat.chatArea.gameObject.activeInHierarchy);
        Assert.False(chat.chatArea.chosePlayerBtn.gameObject.activeInHierarchy);
        Assert.Contains(chat.chatArea.item_table.GetComponentsInChildren<HKChatBubbleItem>(), b => b.contentLabel.text.Contains("hello world"));
        Ui.CloseWindow(HKUIDefine.WindowType.ChatWindow);
        Ui.CloseWindow(HKUIDefine.WindowType.FriendsListsWindow);
    }
}
