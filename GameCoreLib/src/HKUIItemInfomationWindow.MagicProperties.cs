/*
 * Stores an item's rune details and magic properties, then shows the item; a null list is replaced
 * by an empty one, so Init never leaves magicProperties null.
 */
using System.Collections.Generic;

public partial class HKUIItemInfomationWindow
{
    public List<HKProperty> magicProperties = new List<HKProperty>();

    public void Init(int _itemId, int _runeId, int _runeLevel, int _runeOdds, List<HKProperty> _magicProperties)
    {
        itemId = _itemId;
        runeId = _runeId;
        runeLevel = _runeLevel;
        runeOdds = _runeOdds;
        magicProperties = null != _magicProperties ? _magicProperties : new List<HKProperty>();
        ShowItem(_itemId);
    }
}
