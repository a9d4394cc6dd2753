using System.Collections.Generic;

/// <summary>
/// Shop state shared by the shop windows: which shop is being bought from, the pay type of the
/// PvP shop, the item lists of the PvP shops (per player state, as the server's replies hand them
/// over) and the price / personal-limit rules of a good. Buying itself goes through the server.
/// </summary>
public class HKShopManager : HKSingletonMonoBehaviour<HKShopManager>
{
    /// <summary>The shop type of the good in the buy tip.</summary>
    public int shopType;

    /// <summary>Pay type the PvP shop shows: 3 honor, 4 MoJing (set before the shop opens).</summary>
    public int PvpShop_PayType;

    private readonly Dictionary<HKSpriteDefine.HKPlayerState, List<ShopItemModel>> pvpShopItems =
        new Dictionary<HKSpriteDefine.HKPlayerState, List<ShopItemModel>>();

    /// <summary>
    /// The PvP shop's shop type: the byte its buy tip sends with a purchase (HKJingJiChangShopWindow).
    /// </summary>
    private const int PvpShopType = 3;

    /// <summary>
    /// The limited-time shop's shop type: the byte its buy tip sends (HKLimitTimeShopWindow).
    /// </summary>
    private const int LimitTimeShopType = 4;

    /// <summary>
    /// Hands the kept item list of this state's PvP shop to the open shop window and asks the server
    /// for that list (C101805_ShopItemList_Back answers); nothing is shown until it has sent it.
    /// The request's id (101805: the shop group of the buy 101803, the first id the mall leaves
    /// free) and its fields (the shop type and the state, as the reply names the list) are a guess.
    /// </summary>
    public void GetShopItemListByState(HKSpriteDefine.HKPlayerState _state)
    {
        HKRequestManager.getInstance().SendParams(101805, (byte)PvpShopType, (byte)_state);
        List<ShopItemModel> list;
        if (!pvpShopItems.TryGetValue(_state, out list)) return;
        ShowPvpShopItems(_state, list);
    }

    /// <summary>
    /// A shop's goods from the server (C101805_ShopItemList_Back): the PvP shop's are kept for their
    /// state and shown in the open PvP shop; the limited-time shop's are shown in it when open.
    /// </summary>
    public void SetShopItems(int _shopType, HKSpriteDefine.HKPlayerState _state, List<ShopItemModel> _list)
    {
        var ui = HKSingletonMonoBehaviour<HKUIManager>.GetInstance();
        if (_shopType == PvpShopType)
        {
            pvpShopItems[_state] = _list;
            ShowPvpShopItems(_state, _list);
        }
        else if (_shopType == LimitTimeShopType && ui.IsOpen(HKUIDefine.WindowType.LimitTimeShopWindow))
        {
            ui.GetWindow<HKLimitTimeShopWindow>(HKUIDefine.WindowType.LimitTimeShopWindow, false).SetData(_list);
        }
    }

    private void ShowPvpShopItems(HKSpriteDefine.HKPlayerState _state, List<ShopItemModel> list)
    {
        var ui = HKSingletonMonoBehaviour<HKUIManager>.GetInstance();
        if (!ui.IsOpen(HKUIDefine.WindowType.JingJiChangShopWindow)) return;
        var win = ui.GetWindow<HKJingJiChangShopWindow>(HKUIDefine.WindowType.JingJiChangShopWindow, false);
        if (win != null) win.SetData(_state, list);
    }

    /// <summary>True when the good has a personal purchase limit (limit_type 2, 个人限购).</summary>
    public bool VerifyShopPersonalLimit(ShopItemModel _model)
    {
        return _model != null && _model.limit_type == 2;
    }

    /// <summary>Total price of _num of the good at its current unit price; 0 without a good.</summary>
    public int GetShopModelPrice(ShopItemModel _model, int _num)
    {
        if (_model == null || _num <= 0) return 0;
        return _model.price * _num;
    }
}
