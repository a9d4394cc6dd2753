using System.Collections.Generic;
using GameCoreLib;

/// <summary>
/// Shows an item: its name in its quality colour and its description; for a shop's equipment also
/// the rune and magic properties it comes with. onWinClose runs when the window closes.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.ItemInfomationWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIItemInfomationWindow : HKUIWindowBase
{
    public delegate void OnWinCloseDelegate();

    public OnWinCloseDelegate onWinClose;

    public UILabel nameLabel;
    public UILabel desLabel;

    public int itemId;
    public int runeId;
    public int runeLevel;
    public int runeOdds;
    public List<HKProperty> magicProperties = new List<HKProperty>();

    public void Init(int _itemId)
    {
        Init(_itemId, 0, 0, 0, null);
    }

    public void Init(int _itemId, int _runeId, int _runeLevel, int _runeOdds, List<HKProperty> _magicProperties)
    {
        itemId = _itemId;
        runeId = _runeId;
        runeLevel = _runeLevel;
        runeOdds = _runeOdds;
        magicProperties = null != _magicProperties ? _magicProperties : new List<HKProperty>();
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
        if (null != onWinClose)
        {
            onWinClose();
        }
    }
}
