public partial class HKMallDefine
{
    /// <summary>
    /// Shows the shop's currency in the window's currency bar.
    /// </summary>
    public static void SetTreaSure(HKTreaSureManager _treaSureManager, MallType _mallType)
    {
        if (null == _treaSureManager)
        {
            return;
        }
        table_shop_multi_type row = DataBaseManager<HKShopMultiTypeManager, table_shop_multi_type>.GetInstance().GetTableById((int)_mallType);
        // The list is cleared even when no shop row matches, so after Refresh an unknown mall type
        // shows an empty bar.
        _treaSureManager.treasureDefineList.Clear();
        if (null != row)
        {
            // treasure_icon_id is cast straight to the enum, so the row's value has to be a
            // TreaSureType member.
            _treaSureManager.treasureDefineList.Add((HKTreaSureDefine.TreaSureType)row.treasure_icon_id);
        }
        _treaSureManager.Refresh();
    }
}
