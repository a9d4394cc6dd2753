using GameCoreLib;

public partial class HKDestinyDataManager
{
    /// <summary>
    /// The model preview of a prize with nothing to run on close.
    /// </summary>
    public void OpenModelShowUI(HKCustomDefine.祭坛类型 _jitanType, HKDestinyItem _item)
    {
        OpenModelShowUI(_jitanType, _item, null);
    }

    /// <summary>
    /// The shard preview with nothing to run on close.
    /// </summary>
    public void OpenPieceModelShowUI(table_item_model _item)
    {
        OpenPieceModelShowUI(_item, null);
    }
}
