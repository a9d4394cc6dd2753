using GameCoreLib;

/// <summary>
/// Shows an item: its name in its quality colour and its description; for a shop's equipment also
/// the rune and magic properties it comes with. OnWinClose runs when the window closes.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.ItemInfomationWindow, LayerType = WindowLayerType.ModalWindow)]
public partial class HKUIItemInfomationWindow : HKUIWindowBase
{
    public delegate void OnWinCloseDelegate();

    public OnWinCloseDelegate OnWinClose;

    public UILabel nameLabel;
    public UILabel desLabel;

    public int itemId;
    public int runeId;
    public int runeLevel;
    public int runeOdds;

    public void Init(int _itemId)
    {
        itemId = _itemId;
        runeId = 0;
        runeLevel = 0;
        runeOdds = 0;
        ShowItem(_itemId);
    }

    private void ShowItem(int _itemId)
    {
        table_item_model item = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(_itemId);
        if (null == item)
        {
            return;
        }
        if (null != nameLabel)
        {
            nameLabel.text = CommonTools.GetItemColorName(_itemId);
        }
        if (null != desLabel)
        {
            desLabel.text = item.des_i18n;
        }
    }

    public override void OnClose()
    {
        base.OnClose();
        if (null != OnWinClose)
        {
            OnWinClose();
        }
    }
}
