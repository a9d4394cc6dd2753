using System.Linq;
using Microsoft.Data.Sqlite;
using UnityEngine;
using Xunit;

// The rows and slots the Player hands in (#38) through the running game: the window reached as a
// player reaches it, a row or slot clicked as the host clicks, the request read at the server end
// and the reply sent back.
[Collection("data")]
public class RowLayoutTests
{
    private const int Essence = 7380;

    public static void AddRows(SqliteConnection c)
    {
        JoinRows.Row(c, "item_model", "id", Essence, "name_i18n", "Blood Essence", "kind", 3);
        // Human node 3, levels 1 and 2 (two essences for level 2), and the branch nodes 8 to 11
        // whose lines the view lights.
        JoinRows.Row(c, "blood_lineage", "id", 9013, "b_type", 1, "b_index", 3, "b_level", 1, "b_level_max", 5, "level_item_id", Essence, "level_item_num", 1);
        JoinRows.Row(c, "blood_lineage", "id", 9014, "b_type", 1, "b_index", 3, "b_level", 2, "b_level_max", 5, "level_item_id", Essence, "level_item_num", 2);
        for (int node = 8; node <= 11; node++)
        {
            JoinRows.Row(c, "blood_lineage", "id", 9010 + node * 10, "b_type", 1, "b_index", node, "b_level", 1, "b_level_max", 5, "level_item_id", Essence, "level_item_num", 1);
        }
        // The star-up tab's whole-set tier, which it reads once a slot is selected.
        JoinRows.Row(c, "equip_postion_shengxing_ext", "id", 1, "level_count", 10);
    }

    private static HKUIManager Manager
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    private static void Click(Component _button)
    {
        UICamera.Notify(_button.gameObject, "OnClick", null);
        Link.Frames(2);
    }

    [Fact]
    public void TheBloodlineLevelsUpTheNodeThePlayerPicks()
    {
        RunningGame.InCity();
        // The server's state of the hero's nodes: node 3 open and reached at level 1, the branch
        // nodes not yet; two essences in the bag, the cost of node 3's level 2.
        Link.Send(107902, (byte)1, (byte)3, (short)1, true, true);
        for (int node = 8; node <= 11; node++)
        {
            Link.Send(107902, (byte)1, (byte)node, (short)1, false, false);
        }
        Link.Send(100715, (short)1, Essence, 2, (byte)0);

        HKMenuWindow menu = Manager.GetWindow<HKMenuWindow>(HKUIDefine.WindowType.MenuWindow, false);
        Click(menu.otherBtn);
        Click(Manager.GetWindow<HKUIMenuWindowOtherTip>(HKUIDefine.WindowType.MenuWindowOtherTip, false).xuetongBtn);
        HKUIXuetongWindow window = Manager.GetWindow<HKUIXuetongWindow>(HKUIDefine.WindowType.XuetongWindow, false);
        Assert.True(Manager.IsOpen(HKUIDefine.WindowType.XuetongWindow));
        HKUIXuetongRenleiView view = window.renleiView;

        // The nodes in index order (2, 3, 8-11): the first is shown, node 3 is picked.
        HKUIXuetongRenleiItem[] nodes = view.GetComponentsInChildren<HKUIXuetongRenleiItem>(true);
        Assert.Equal(12, nodes.Length);
        HKUIXuetongRenleiItem picked = nodes.Single(n => n.Data != null && n.Data.b_index == 3);
        Click(picked);
        Assert.True(picked.selectedBg.gameObject.activeSelf);
        Assert.Equal("Lv.1", view.level01Title.text);

        Link.Clear();
        Click(view.peiyangBtn);
        Link.Request up = Link.Expect(107902);
        Assert.Equal(1, up.ReadByte());
        Assert.Equal(3, up.ReadByte());
        Link.Send(107902, (byte)1, (byte)3, (short)2, true, true);
        Assert.Equal("Lv.2", view.level01Title.text);
        Assert.Equal("Lv.2", picked.levelLabel.text);

        Manager.CloseWindow(HKUIDefine.WindowType.XuetongWindow);
        Manager.CloseWindow(HKUIDefine.WindowType.MenuWindowOtherTip);
        Link.Send(100715, (short)1, Essence, 0, (byte)0);
    }
}
