/// <summary>
/// A rune that can be inlaid, shown in the consume list; an empty cell (isEmptyFlag) has no rune.
/// </summary>
public class HKWingInalyFuwenItemData
{
    /// <summary>
    /// 符文物品
    /// </summary>
    public HKItemDataL fuwenItem;

    /// <summary>
    /// 空格子
    /// </summary>
    public bool isEmptyFlag;

    public HKWingInalyFuwenItemData()
    {
        isEmptyFlag = true;
    }

    public HKWingInalyFuwenItemData(HKItemDataL _fuwenItem)
    {
        fuwenItem = _fuwenItem;
        isEmptyFlag = null == _fuwenItem;
    }
}
