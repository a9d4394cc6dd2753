/*
 * Runs the social and guild windows of the running game. Replies are fed in through Link in the
 * field order each parser reads, and the test asserts on the requests the windows send. The
 * helpers Mail, Player, Member, SoulRequest and ChatLine build one record each in that order, and
 * Concat joins records behind a count prefix. Singleton data managers persist between tests, so
 * several tests send a reply at the end to undo what they set. AddRows supplies the guild and
 * envelope rows that the expected texts depend on.
 */
using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;
using Xunit;

// The social and guild jobs through the running game: windows opened by their type,
// buttons clicked as the host does, requests read and replies sent at the server end (Link).
[Collection("data")]
public class SocialTests
{
    private static HKUIManager Ui
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    // The running game with the hero in the city.
    private static void InCity()
    {
        RunningGame.InCity();
        // Drops requests sent while entering the city, so Expect and Sent see only this test's
        // traffic.
        Link.Clear();
    }

    private static void Click(Component button)
    {
        // Delivers OnClick through UICamera, reaching the same handlers a real click reaches.
        UICamera.Notify(button.gameObject, "OnClick", null);
    }

    // One mail as the mail list sends it (HKMailBaseCommand.parseSingleMailData), with an
    // attachment not yet taken.
    private static object[] Mail(int id, string title, long sentMs)
    {
        return new object[] { id, (byte)0, (byte)1, (byte)0, sentMs, 0L, 0, title, (byte)0 };
    }

    private static object[] Concat(params object[][] parts)
    {
        List<object> all = new List<object>();
        foreach (object[] p in parts) all.AddRange(p);
        return all.ToArray();
    }

    [Fact]
    public void MailWindowListsTheMailsAndClaimAllMarksThemRead()
    {
        InCity();
        // Two mails behind a short count, followed by a trailing byte 1.
        Link.Send(100701, Concat(new object[] { (short)2 }, Mail(501, "Welcome", 1000L), Mail(502, "Gift", 2000L), new object[] { (byte)1 }));

        HKMailWindow window = Ui.OpenWindow<HKMailWindow>(HKUIDefine.WindowType.MailWindow);
        // The count label ends with 2 inside closing colour tags.
        Assert.EndsWith("]2[-][-]", window.mailCountLabel.text);

        Click(window.getBtn);
        // Claim-all sends request 100705; its reply lists the ids taken (501 and 502), marking
        // each one read and rewarded.
        Link.Expect(100705);
        Link.Send(100705, (short)2, 501, 502);

        List<HKMailVo> mails = HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().mailData.MailList;
        Assert.All(mails, m => Assert.True(m.isRead && m.isGetReward));
        Ui.CloseWindow(HKUIDefine.WindowType.MailWindow);
    }

    // One player as the friend replies send it (HKFriendInfoCommand.parsePlayerInfoData).
    private static object[] Player(int id, string name, short level, long gs, bool online)
    {
        // The online flag becomes byte 1 or 0; the other fields are fixed.
        return new object[] { id, name, (byte)1, level, "", "", 0, 0, 0, (byte)0, gs, 0, 0, (byte)0, "", (byte)(online ? 1 : 0), 0L };
    }

    [Fact]
    public void FriendsWindowAsksForTheFriendListAndCountsTheFriends()
    {
        InCity();
        HKFriendsListWindow window = Ui.OpenWindow<HKFriendsListWindow>(HKUIDefine.WindowType.FriendsListsWindow);
        // The window asks for list 1 as soon as it opens.
        Assert.Equal(1, Link.Expect(103701).ReadByte());
        // List type 1 with two players.
        Link.Send(103701, Concat(new object[] { (byte)1, (byte)2 }, Player(11, "Ann", 30, 900L, true), Player(12, "Bo", 20, 500L, false)));

        HKFriendsListDataManager friends = HKSingletonMonoBehaviour<HKFriendsListDataManager>.GetInstance();
        // Friends can be looked up both by name and by id.
        Assert.True(friends.Exist_Friend("Ann") && friends.Exist_Friend(12));
        Assert.Contains("]2 [", window.myFriendUI.friendCountLabel.text);

        // Deleting asks the player first: the click alone sends nothing.
        Link.Clear();
        Click(window.myFriendUI.deleteBtn);
        Assert.False(Link.Sent(103705));

        // Reply 103705 for list 1 removing player 12 brings the count label to 1.
        Link.Send(103705, (byte)1, 12);
        Assert.False(friends.Exist_Friend(12));
        Assert.Contains("]1 [", window.myFriendUI.friendCountLabel.text);
        Ui.CloseWindow(HKUIDefine.WindowType.FriendsListsWindow);
    }

    [Fact]
    public void ThePrivateChatsGuildTabAsksForTheMembersWithNoThrowBeforeTheyCome()
    {
        InCity();
        HKChatWindow window = Ui.OpenWindow<HKChatWindow>(HKUIDefine.WindowType.ChatWindow);
        // One frame lets the channel switch finish, and the Clear that follows keeps only the tab
        // click's requests.
        window.AnchorChannel(HKSocialDefine.ChatChannel.Private);
        Link.Frames(1);
        Link.Clear();
        // The guild tab's list is empty until the members come back.
        string thrown = ReturningPlayerTests.Exceptions(() =>
        {
            Click(window.chatArea.contactsUI.guildTab);
            Link.Frames(2);
        });
        Link.Expect(102210);
        // Exceptions returns an empty string when the action threw nothing.
        Assert.Equal(string.Empty, thrown);
        Ui.CloseWindow(HKUIDefine.WindowType.ChatWindow);
    }

    [Fact]
    public void TheFriendAskedAboutIsTheOneDeletedWhenTheListReordersMeanwhile()
    {
        InCity();
        HKFriendsListWindow window = Ui.OpenWindow<HKFriendsListWindow>(HKUIDefine.WindowType.FriendsListsWindow);
        // Ann is online and heads the list, so she is the one selected.
        Link.Send(103701, Concat(new object[] { (byte)1, (byte)2 }, Player(21, "Ann", 20, 500L, true), Player(22, "Bo", 30, 900L, false)));
        Click(window.myFriendUI.deleteBtn);
        HKCommonDialogWindow dialog = Ui.GetWindow<HKCommonDialogWindow>(HKUIDefine.WindowType.CommonDialogWindow);

        // Ann goes offline while the player is asked: Bo, of the higher level, now heads the list.
        Link.Send(103711, 21, false);
        Link.Clear();
        Click(dialog.confirmBtn);
        // The delete still names Ann (21), so the target is fixed when the dialog opens, not when
        // it is confirmed.
        Link.Request delete = Link.Expect(103705);
        Assert.Equal(0, delete.ReadByte());
        Assert.Equal(1, delete.ReadByte());
        // The request carries byte 0, then list 1, then the player id.
        Assert.Equal(21, delete.ReadInt());
        Ui.CloseWindow(HKUIDefine.WindowType.FriendsListsWindow);
    }

    /// <summary>
    /// Rows of the data file the social tests read: guild level 1 holds 30 members.
    /// </summary>
    public static void AddRows(Microsoft.Data.Sqlite.SqliteConnection c)
    {
        // Level 1's capacity of 30 is the denominator in the guild's "2/30" count.
        JoinRows.Row(c, "guild_up", "level", 1, "max_member_number", 30, "next_level_exp", 100);
        JoinRows.Row(c, "game_param", "name", "gmc_tired_value", "value", "10");
        // Row 1's title is the text the envelope test expects on its labels.
        JoinRows.Row(c, "guild_red_model", "id", 1, "title_1_i18n", "Level-up envelope");
    }

    [Fact]
    public void ThePlayerMenuAsksForThePlayerAndSendsAFriendRequest()
    {
        InCity();
        HKLockTargetMenuWindow menu = Ui.OpenWindow<HKLockTargetMenuWindow>(HKUIDefine.WindowType.LockTargetMenuWindow);
        HKFriendVo target = new HKFriendVo { player_id = 4242, player_name = "Cy" };
        menu.SetData(null, target, new List<LockTargetMenuAction> { LockTargetMenuAction.LookTarget, LockTargetMenuAction.MakingFriend }, null, 0);
        // One button per action passed to SetData.
        Assert.Equal(2, menu.grid.transform.childCount);

        UICamera.Notify(menu.grid.transform.GetChild(0).gameObject, "OnClick", null);
        Link.Request look = Link.Expect(101900);
        Assert.Equal(4242, look.ReadInt());
        // LookTarget sends 101900 with the player id and closes the menu.
        Assert.False(Ui.IsOpen(HKUIDefine.WindowType.LockTargetMenuWindow));

        menu = Ui.OpenWindow<HKLockTargetMenuWindow>(HKUIDefine.WindowType.LockTargetMenuWindow);
        menu.SetData(null, target, new List<LockTargetMenuAction> { LockTargetMenuAction.MakingFriend }, null, 0);
        Link.Frames(1);
        UICamera.Notify(menu.grid.transform.GetChild(0).gameObject, "OnClick", null);
        // The friend request is a byte 0, list 1 and the target's id.
        Link.Request ask = Link.Expect(103702);
        Assert.Equal(0, ask.ReadByte());
        Assert.Equal(1, ask.ReadByte());
        Assert.Equal(4242, ask.ReadInt());
    }

    [Fact]
    public void AGuildIsCreatedFromTheGetWindowAndItsMembersAreListed()
    {
        InCity();
        HKGuildNetData guild = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance();
        HKUIGuildGetWindow get = Ui.OpenWindow<HKUIGuildGetWindow>(HKUIDefine.WindowType.GuildGetWindow);
        get.ShowCreateWin();

        // A blank name is refused before anything is sent.
        get.inputCreateName.value = "   ";
        // A name of only spaces is refused with no request sent.
        Click(get.btnCreate);
        Assert.False(Link.Sent(102201));

        get.inputCreateName.value = "Knights";
        Click(get.btnCreate);
        Link.Request create = Link.Expect(102201);
        Assert.Equal("Knights", create.ReadString());
        // The reply to creation sets guild 77 named Knights.
        Link.Send(102201, 77, 1, 2, "Knights", 0, 10, 1, "Welcome all", 0);

        Assert.True(guild.IsHaveGuild());
        Assert.Equal("Knights", guild.GetGuildName());
        // Once a guild is held, the get window closes and the main window opens with the guild's
        // name as its title.
        Assert.False(Ui.IsOpen(HKUIDefine.WindowType.GuildGetWindow));
        HKUIGuildMainWindow main = Ui.GetWindow<HKUIGuildMainWindow>(HKUIDefine.WindowType.GuildMainWindow);
        Assert.True(Ui.IsOpen(HKUIDefine.WindowType.GuildMainWindow));
        Assert.Equal("Knights", main.titleLabel.text);

        // An empty 102205 reply clears the guild and closes the main window.
        Link.Send(102205);
        Assert.False(guild.IsHaveGuild());
        Assert.False(Ui.IsOpen(HKUIDefine.WindowType.GuildMainWindow));
    }

    // One member as the member list sends it (GuildManageItemModel's fields).
    private static object[] Member(int id, string name, bool online)
    {
        // The online flag is sent as a bool.
        return new object[] { id, name, (byte)1, (short)20, (byte)0, 0, (byte)5, 100, 1000, online, 0L, 0, 0 };
    }

    // One request for a soul as the guild's list sends it (C_104301's layout), not yet donated.
    private static object[] SoulRequest(int id, int roleId, string name, int soulId)
    {
        return new object[] { id, roleId, name, (short)30, (byte)1, (byte)5, soulId, (byte)0, "", 600 };
    }

    [Fact]
    public void ASoulIsDonatedOnlyOnceTheHeroHoldsIt()
    {
        InCity();
        HKGuildMercenDonationWindow window = Ui.OpenWindow<HKGuildMercenDonationWindow>(HKUIDefine.WindowType.GuildMercenDonationWindow);
        Link.Expect(104301);
        // Two soul requests follow a leading 0 and two counts of 2.
        Link.Send(104301, Concat(new object[] { 0, 2, 2 }, SoulRequest(41, 900, "Bo", 3001), SoulRequest(42, 901, "Cy", 3002)));
        HKGuildMercenDonationItem row = null;
        // The list is searched by request id because row order is not asserted.
        foreach (BaseListItem item in window.m_wrap.getItemList())
        {
            HKGuildMercenDonationItem r = (HKGuildMercenDonationItem)item;
            if (r.currData.id == 41) row = r;
        }
        Assert.NotNull(row);
        Link.Frames(1);

        // Without soul 3001 the donation is refused.
        Link.Clear();
        Click(row.btnDonation);
        // With no soul 3001 held, clicking donate sends nothing.
        Assert.False(Link.Sent(104304));

        // The souls held, as reply 103802 gives them: two of soul 3001.
        Link.Send(103802, (short)1, 3001, 7, 2);
        Click(row.btnDonation);
        // The donation names the request (41), not the soul.
        Assert.Equal(41, Link.Expect(104304).ReadInt());
        Ui.CloseWindow(HKUIDefine.WindowType.GuildMercenDonationWindow);
        // The soul goes again (its mercenary 7 has no row: a later menu's red dot would look it up).
        Link.Send(103802, (short)1, 3001, 7, 0);
    }

    [Fact]
    public void TheGuildsRedEnvelopesAreListedAndOneIsOpened()
    {
        InCity();
        // Opened with no envelope listed, the list then brings envelope 9 and it is handed out:
        // the window redraws no row and throws nothing.
        Link.Send(104901, (byte)0);
        Ui.OpenWindow<HKGuildRedEnvelopeWindow>(HKUIDefine.WindowType.GuildRedEnvelopeWindow);
        Link.Send(104901, (byte)1, 9, (short)1, "Cy", 0, (byte)1);
        Assert.Equal(string.Empty, ReturningPlayerTests.Exceptions(() => Link.Send(104907, 9)));
        Ui.CloseWindow(HKUIDefine.WindowType.GuildRedEnvelopeWindow);

        // Envelope 5 still has diamonds to hand out, envelope 6 is all handed out (state 2).
        Link.Send(104901, (byte)2, 5, (short)1, "Ann", 0, (byte)1, 6, (short)1, "Bo", 0, (byte)2);
        HKGuildRedEnvelopeWindow window = Ui.OpenWindow<HKGuildRedEnvelopeWindow>(HKUIDefine.WindowType.GuildRedEnvelopeWindow);
        HKGuildRedEnvelopeItem open = Envelope(window, 5);
        HKGuildRedEnvelopeItem done = Envelope(window, 6);
        Assert.Equal("Ann", open.player_name_label.text);
        // The label shows the guild_red_model row 1 title from AddRows.
        Assert.Equal("Level-up envelope", open.param_label.text);
        Assert.True(open.openMarkGo.activeSelf);
        Assert.True(done.noneMarkGo.activeSelf);

        // One handed out asks nothing; the other is opened and shows what it gave.
        open.OnItemClick(done);
        Assert.False(Link.Sent(104902));
        open.OnItemClick(open);
        Assert.Equal(5, Link.Expect(104902).ReadInt());
        // Reply 104903 shows envelope 5's 88 diamonds on its label.
        Link.Send(104903, 5, 88);
        Assert.True(open.diamond_label.gameObject.activeSelf);
        Assert.Contains("88", open.diamond_label.text);
        Ui.CloseWindow(HKUIDefine.WindowType.GuildRedEnvelopeWindow);
    }

    private static HKGuildRedEnvelopeItem Envelope(HKGuildRedEnvelopeWindow window, int id)
    {
        foreach (HKGuildRedEnvelopeItem item in window.GetComponentsInChildren<HKGuildRedEnvelopeItem>())
        {
            // Inactive pooled rows and rows without data are skipped, so a stale row with the same
            // id cannot match.
            if (item.gameObject.activeSelf && item.voData != null && item.voData.id == id) return item;
        }
        return null;
    }

    [Fact]
    public void TheGuildBossAndGuildWarWindowsAskForTheirState()
    {
        InCity();
        Ui.OpenWindow(HKUIDefine.WindowType.GuildBossWindow);
        // Each window sends its own state request when it opens.
        Link.Expect(106903);
        Ui.CloseWindow(HKUIDefine.WindowType.GuildBossWindow);
        Ui.OpenWindow(HKUIDefine.WindowType.GuildFightWindow);
        Link.Expect(109801);
        Ui.CloseWindow(HKUIDefine.WindowType.GuildFightWindow);
    }

    [Fact]
    public void TheGuildMembersAreListedAndARemovedOneLeavesTheCount()
    {
        InCity();
        // Sets the guild Lions directly through the creation reply, without the get window.
        Link.Send(102201, 78, 1, 0, "Lions", 0, 0, 1, "", 0);
        HKUIGuildDetailsWindow details = Ui.OpenWindow<HKUIGuildDetailsWindow>(HKUIDefine.WindowType.GuildDetailsWindow);
        Link.Expect(102210);
        Link.Send(102210, Concat(new object[] { (byte)2 }, Member(1, "Ann", true), Member(2, "Bo", false)));
        // Two members out of the guild_up level 1 capacity of 30.
        Assert.Equal("2/30", details.labelNum.text);
        // Only Ann is online, so the online label starts with 1.
        Assert.StartsWith("1", details.labelOnlineNum.text);

        // Reply 102204 removing member 2 lowers the count to 1.
        Link.Send(102204, 2);
        Assert.Equal("1/30", details.labelNum.text);

        Ui.CloseWindow(HKUIDefine.WindowType.GuildDetailsWindow);
        // Reply 102208 clears the guild for later tests.
        Link.Send(102208);
        Assert.False(HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsHaveGuild());
    }

    // One chat message as C101011_Chat_Back reads it: a plain text in a channel.
    private static object[] ChatLine(HKSocialDefine.ChatChannel channel, int senderId, string sender, string text)
    {
        // The channel and chat type are written as bytes; the message text comes last.
        return new object[] { (byte)channel, senderId, 500L, sender, (short)12, (byte)1, (byte)0, 0, "", (byte)HKSocialDefine.ChatType.NormalChat, text };
    }

    [Fact]
    public void WorldChatShowsTheServersLinesAndSendsWhatIsTyped()
    {
        InCity();
        HKChatWindow window = Ui.OpenWindow<HKChatWindow>(HKUIDefine.WindowType.ChatWindow);
        window.SelectTab(window.worldChannel);
        Link.Send(101011, ChatLine(HKSocialDefine.ChatChannel.WorldChat, 900, "Bo", "hello world"));
        Link.Send(101011, ChatLine(HKSocialDefine.ChatChannel.WorldChat, 901, "Cy", "good day"));
        List<HKChatVo> world = HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().worldChatData.ChatList;
        // The newest line is appended at the end of the world list.
        Assert.Equal("good day", world[world.Count - 1].raw_content);
        HKChatBubbleItem[] bubbles = window.chatArea.item_table.GetComponentsInChildren<HKChatBubbleItem>();
        Assert.Contains(bubbles, b => b.contentLabel.text.Contains("hello world"));
        Assert.Contains(bubbles, b => b.playerNameLabel.text.Contains("Cy"));

        Link.Frames(1);
        window.chatArea.msgInput.value = "hi all";
        Click(window.chatArea.sendBtn);
        Link.Request line = Link.Expect(101011);
        // The typed line is sent on the world channel, whose value is the first byte.
        Assert.Equal((int)HKSocialDefine.ChatChannel.WorldChat, line.ReadByte());

        // Without a guild the guild channel sends nothing.
        window.SelectTab(window.guildChannel);
        window.chatArea.msgInput.value = "anyone?";
        Link.Clear();
        Click(window.chatArea.sendBtn);
        // The guild tab sends nothing while the hero has no guild.
        Assert.False(Link.Sent(101011));
        Ui.CloseWindow(HKUIDefine.WindowType.ChatWindow);
    }

    [Fact]
    public void APrivateLineToABlacklistedPlayerIsNotSentButTipped()
    {
        InCity();
        HKChatWindow window = Ui.OpenWindow<HKChatWindow>(HKUIDefine.WindowType.ChatWindow);
        window.SelectTab(window.worldChannel);
        // A private line from Dee first, then list type 3 holding Dee; the test's outcome shows
        // type 3 is the blacklist.
        Link.Send(101011, ChatLine(HKSocialDefine.ChatChannel.Private, 7001, "Dee", "psst"));
        Link.Send(103701, Concat(new object[] { (byte)3, (byte)1 }, Player(7001, "Dee", 20, 500L, true)));

        // As the friend list's chat button does.
        window.ChatToPlayer("Dee");
        window.chatArea.msgInput.value = "hello";
        Link.Clear();
        Click(window.chatArea.sendBtn);
        Assert.False(Link.Sent(101011));
        // Instead of a request, a system tip is appended to the private chat with 7001.
        HKChatVo tip = HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().privateChatData[7001].ChatList.FindLast(v => v.isSystemTip);
        Assert.Equal("Unable to send message to blacklisted players", tip.raw_content);

        // Empties list 3 so Dee is not blacklisted in later tests.
        Link.Send(103701, (byte)3, (byte)0);
        Ui.CloseWindow(HKUIDefine.WindowType.ChatWindow);
    }
}
