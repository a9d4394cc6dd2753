using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;
using Xunit;

// The social and guild jobs (J067-J076) through the running game: windows opened by their type,
// buttons clicked as the host does, requests read and replies sent at the server end (Link).
[Collection("data")]
public class SocialTests
{
    private static HKUIManager Ui
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    // The running game with the hero in the city (until RunningGame.InCity lands: the login state
    // and the server end connected).
    private static void InCity()
    {
        Assert.Contains("HKAppLoginState", RunningGame.Log);
        Link.Connect();
        Link.Clear();
    }

    private static void Click(Component button)
    {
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
    public void J069_MailWindowListsTheMailsAndClaimAllMarksThemRead()
    {
        InCity();
        Link.Send(100701, Concat(new object[] { (short)2 }, Mail(501, "Welcome", 1000L), Mail(502, "Gift", 2000L), new object[] { (byte)1 }));

        HKMailWindow window = Ui.OpenWindow<HKMailWindow>(HKUIDefine.WindowType.MailWindow);
        Assert.EndsWith("]2[-][-]", window.mailCountLabel.text);

        Click(window.getBtn);
        Link.Expect(100705);
        Link.Send(100705, (short)2, 501, 502);

        List<HKMailVo> mails = HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().mailData.MailList;
        Assert.All(mails, m => Assert.True(m.isRead && m.isGetReward));
        Ui.CloseWindow(HKUIDefine.WindowType.MailWindow);
    }

    // One player as the friend replies send it (HKFriendInfoCommand.parsePlayerInfoData).
    private static object[] Player(int id, string name, short level, long gs, bool online)
    {
        return new object[] { id, name, (byte)1, level, "", "", 0, 0, 0, (byte)0, gs, 0, 0, (byte)0, "", (byte)(online ? 1 : 0), 0L };
    }

    [Fact]
    public void J068_FriendsWindowAsksForTheFriendListAndCountsTheFriends()
    {
        InCity();
        HKFriendsListWindow window = Ui.OpenWindow<HKFriendsListWindow>(HKUIDefine.WindowType.FriendsListsWindow);
        // The list's row template (a prefab reference a blank prefab can't know).
        window.myFriendUI.scrollContent.item = Resources.Load<HKFriendItem>("HKUI/Prefab/HKFriendItem");
        Assert.Equal(1, Link.Expect(103701).ReadByte());
        Link.Send(103701, Concat(new object[] { (byte)1, (byte)2 }, Player(11, "Ann", 30, 900L, true), Player(12, "Bo", 20, 500L, false)));

        HKFriendsListDataManager friends = HKSingletonMonoBehaviour<HKFriendsListDataManager>.GetInstance();
        Assert.True(friends.Exist_Friend("Ann") && friends.Exist_Friend(12));
        Assert.Contains("]2 [", window.myFriendUI.friendCountLabel.text);

        // Deleting asks the player first: the click alone sends nothing.
        Link.Clear();
        Click(window.myFriendUI.deleteBtn);
        Assert.False(Link.Sent(103705));

        Link.Send(103705, (byte)1, 12);
        Assert.False(friends.Exist_Friend(12));
        Assert.Contains("]1 [", window.myFriendUI.friendCountLabel.text);
        Ui.CloseWindow(HKUIDefine.WindowType.FriendsListsWindow);
    }
}
