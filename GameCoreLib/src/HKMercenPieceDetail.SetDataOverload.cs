public partial class HKMercenPieceDetail
{
    /// <summary>
    /// Shows the shard with nothing to run when the mask closes it.
    /// </summary>
    public void SetData(table_item_model data)
    {
        SetData(data, null);
    }
}
