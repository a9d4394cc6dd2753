/// <summary>
/// 商店物品组数据
/// </summary>
public class HKUIMallNornalListItemModel
{
    /// <summary>
    /// Cells of one row, filled in order. Trailing ones stay null in a short last row.
    /// </summary>
    public HKUIMallNornalModel model1;
    public HKUIMallNornalModel model2;
    public HKUIMallNornalModel model3;
}
