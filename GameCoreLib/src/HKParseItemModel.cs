/// <summary>
/// One item of a parsed reward or cost string: the item id and its count (numStr is the count as
/// written in the table).
/// </summary>
public class HKParseItemModel
{
    public int itemId;
    public int num;
    public string numStr;

    public HKParseItemModel()
    {
    }

    public HKParseItemModel(int _itemId, int _num)
    {
        itemId = _itemId;
        num = _num;
        numStr = _num.ToString();
    }
}
