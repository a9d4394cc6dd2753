using HKTurnedDefine;
using static HKSpriteDefine;

/// <summary>
/// 变身形态升星返回: the form's new level row and star-up exp. The code names no field order: the
/// byte form, as reqTurnedUpgrade sends it, then HkTurnedItem's fields id and exp (ints, a guess).
/// The form opens.
/// </summary>
public class C105002_TurnedUpgrade_Back
{
    public static void parseData()
    {
        HKPlayerState state = (HKPlayerState)VelbeLio.HKNetWorkMessageBack.ReadByte();
        int levelId = VelbeLio.HKNetWorkMessageBack.ReadInt();
        int exp = VelbeLio.HKNetWorkMessageBack.ReadInt();

        HkTurnedItem item = GetTurnedItem(state);
        item.id = levelId;
        item.exp = exp;
        item.IsOpen = true;

        SoulWeakenWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<SoulWeakenWindow>(HKUIDefine.WindowType.TrunedWindowTemp, false);
        if (null != win && HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.TrunedWindowTemp))
        {
            win.ShutWinInfo(item);
            win.PlayUpFx(true);
        }
        RefreshActiveWindow();
    }

    /// <summary>
    /// The hero's form of _state; one is added (closed) when the hero has none.
    /// </summary>
    public static HkTurnedItem GetTurnedItem(HKPlayerState _state)
    {
        HKTurnedData data = HKSingletonMonoBehaviour<HKTurnManager>.GetInstance().data;
        HkTurnedItem item;
        if (!data.turnedItems.TryGetValue(_state, out item))
        {
            item = new HkTurnedItem();
            item.turnedType = _state;
            item.SortOrderId = data.turnedItems.Count;
            data.turnedItems.Add(_state, item);
        }
        return item;
    }

    /// <summary>
    /// Redraws the open form panel (star, skill and advance tabs).
    /// </summary>
    public static void RefreshActiveWindow()
    {
        SoulWeakenActiveWindow activeWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<SoulWeakenActiveWindow>(HKUIDefine.WindowType.SoulWeakenActiveWindow, false);
        if (null != activeWin && HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.SoulWeakenActiveWindow))
        {
            activeWin.RefreshWindow();
        }
    }
}
