/// <summary>
/// The two-argument SetData that SoulWeakenJinShengPanel calls: no window to return to.
/// </summary>
public partial class HKUIItem
{
    public HKUIItem SetData(int _itemId, CommonTools.HKUIItemType _type)
    {
        return SetData(_itemId, _type, HKUIDefine.WindowType.None);
    }
}
