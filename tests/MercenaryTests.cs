/*
 * Drives the mercenary screens of the running game by sending server replies through Link and
 * checking what HKMercenNetData and the open windows hold afterwards. Mercen builds one
 * mercenary's fields in wire order, and Fields joins such pieces so a count prefix can lead its
 * records. The data singletons outlive each test, so a test clears the list it checks or removes
 * what it added. GrowthTests.InCity puts the game in the city first.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

// The mercenary jobs through the running game: the roster the server sends, the
// recruit altar, bond sets and skills, and the mercenary souls.
[Collection("data")]
public class MercenaryTests
{
    private static HKUIManager Manager
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    private static HKMercenNetData NetData
    {
        get { return HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance(); }
    }

    /// <summary>
    /// One mercenary as the replies carry it: id, kind, unread, star, resonance and its exp, level,
    /// halo (GrowthRows' 70) and its level, loyalty, exp, next exp, all exp, seven stats, power, then its spells.
    /// </summary>
    private static object[] Mercen(int _id, int _mercenId, int _star, int _level, int _power, params int[] _spells)
    {
        // The spell count is the number of id/level pairs, so callers pass pairs. For example,
        // Mercen(4, 601, 0, 2, 300, 7301, 2) ends with (short)1, 7301, 2.
        List<object> f = new List<object> { _id, _mercenId, true, _star, 0, 0, _level, 70, 1, 0, 0, 0, 0, 100, 20, 10, 0, 0, 0, 0, _power, (short)(_spells.Length / 2) };
        f.AddRange(_spells.Cast<object>());
        return f.ToArray();
    }

    private static object[] Fields(params object[][] _parts)
    {
        // Pieces are flattened in argument order, so a count passed first stays ahead of the
        // records it counts.
        return _parts.SelectMany(p => p).ToArray();
    }

    [Fact]
    public void TheRosterTheServerSendsFillsTheMercenaryListAndALevelUpReplacesTheMercenary()
    {
        GrowthTests.InCity();
        // Cleared so that the id check below sees only this reply's roster.
        NetData.m_mercenNetData.Clear();
        HKUIMercenWindowManager window = Manager.OpenWindow<HKUIMercenWindowManager>(HKUIDefine.WindowType.MercenWindow);
        // A roster of two: mercenary 1 of kind 601 (star 1, level 3, power 900) and mercenary 2 of
        // kind 602 (level 1, power 400).
        Link.Send(101201, Fields(new object[] { (short)2 }, Mercen(1, 601, 1, 3, 900), Mercen(2, 602, 0, 1, 400)));
        Assert.Equal(new[] { 1, 2 }, NetData.m_mercenNetData.Select(m => m.id));
        // Name and grade are not in the reply; they come from the data rows for the mercenary's
        // kind.
        Assert.Equal("Archer", NetData.GetMercenBaseDataById(1).model.mercen_name_i18n);
        Assert.Equal(1, NetData.GetMercenBaseDataById(1).model.grade);
        Assert.Contains(602, NetData.m_hadMercenKind);
        List<HKUIMercensListItemModel> rows = window.mercensList.m_wrap.GetDataList().Cast<HKUIMercensListItemModel>().ToList();
        // Both owned kinds show as got in the window's list, and the row's power is the 900 from
        // the reply.
        Assert.True(rows.Where(r => r.mercenData.mercen_id == 601 || r.mercenData.mercen_id == 602).All(r => r.IsGet));
        Assert.Equal(900, rows.First(r => r.mercenData.mercen_id == 601).Power);

        // A reply for an id already held replaces that mercenary rather than adding one: the count
        // stays 2 and the level becomes 6.
        Link.Send(101202, Mercen(2, 602, 0, 6, 520));
        Assert.Equal(2, NetData.m_mercenNetData.Count);
        Assert.Equal(6, NetData.GetMercenBaseDataById(2).level);
        // A star-up uses up its materials.
        Link.Send(101203, Fields(Mercen(1, 601, 1, 3, 1200), new object[] { (short)1, 2 }));
        Assert.Equal(new[] { 1 }, NetData.m_mercenNetData.Select(m => m.id));
        Manager.CloseWindow(HKUIDefine.WindowType.MercenWindow);
    }

    [Fact]
    public void TheRecruitWindowAsksItsAltarStateAndShowsADraw()
    {
        GrowthTests.InCity();
        Link.Clear();
        HKMercenRecruitWindow window = Manager.OpenWindow<HKMercenRecruitWindow>(HKUIDefine.WindowType.MercenRecruitWindow);
        // Opening the window sends request 101212 as its last request.
        Assert.True(Link.Expect(101212).AtEnd);
        // A gold draw costs 100; ten cost ten less the VIP row's 10% for this altar.
        Assert.EndsWith("x100[-]", window.chest_gold.once_coin_label.text);
        Assert.EndsWith("x900[-]", window.chest_gold.dozen_coin_label.text);
        // The reply's first field lands in mgoldFreeNum and its third in mdiamondGoodEquipNum.
        Link.Send(101212, 2, 0L, 5, 3600L);
        HKDestinyDataManager destiny = HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance();
        Assert.Equal(2, destiny.mgoldFreeNum);
        Assert.Equal(5, destiny.mdiamondGoodEquipNum);
        // A draw of two entries switches the window to the ten-draw detail and hides the
        // single-draw one.
        Link.Send(101216, (short)2, 8111, 1, 8112, 3);
        Assert.True(window.itemTenDetail.gameObject.activeSelf);
        Assert.False(window.itemOneDetail.gameObject.activeSelf);
        Manager.CloseWindow(HKUIDefine.WindowType.MercenRecruitWindow);
    }

    [Fact]
    public void BondSetsSkillsAndHalosTakeWhatTheServerSends()
    {
        GrowthTests.InCity();
        // Bond set 3 is given star 2.
        Link.Send(101251, 3, 2);
        Assert.Equal(2, NetData.GetMercenGroupStar(3));
        // The header gives spell 7301 level 3 while the mercenary's own list says 2; the stored
        // level is 3, so the header's value wins.
        Link.Send(101204, Fields(new object[] { (byte)1, 4, 7301, 3 }, Mercen(4, 601, 0, 2, 300, 7301, 2)));
        Assert.Equal(3, NetData.GetMercenBaseDataById(4).spellData[7301]);
        // No assertion follows; the reply only has to be taken without a spell list.
        Link.Send(101205, Fields(Mercen(4, 601, 0, 2, 300), new object[] { (byte)0 }));
        Link.Send(101250, Mercen(4, 601, 0, 2, 350));
        // Power is replaced from 300 to 350 by reply 101250.
        Assert.Equal(350, NetData.GetMercenBaseDataById(4).PowerValue);
        // Mercenary 4 is removed here because the shared list outlives this test.
        NetData.m_mercenNetData.RemoveAll(m => m.id == 4);
    }

    [Fact]
    public void MercenarySoulsAreKeptByItemAndASpentOneIsDropped()
    {
        GrowthTests.InCity();
        NetData.m_mercenHunNetData.Clear();
        // Two souls, each as item, mercenary kind and count; the dictionary is keyed by item.
        Link.Send(103802, (short)2, 8111, 601, 4, 8112, 602, 9);
        Assert.Equal(new Dictionary<int, int> { { 8111, 4 }, { 8112, 9 } }, NetData.GetMercenHunDic());
        // A count of 0 drops item 8111 from the store rather than keeping a zero.
        Link.Send(103802, (short)1, 8111, 601, 0);
        Assert.Equal(new[] { 8112 }, NetData.m_mercenHunNetData.Keys);
    }
}
