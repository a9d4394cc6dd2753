using System.Collections.Generic;
using VelbeLio;

/// <summary>
/// 翅膀额外属性: a wing level's extra flat values (its extra_pros) as the server counts them, kept with
/// the wing's earlier levels' totals by HKWingExtraProProperty.SaveExtraProValues (the one
/// HKWingDataManager.GetWingExtraProProperty holds for that wing and level). The id (of the wing
/// group 1054xx) and the layout are a guess: int wing id, int level, a short count, then each int
/// property type and int value.
/// </summary>
public class C105409_WingExtraProValues_Back
{
    public static void parseData()
    {
        Dictionary<int, int> values;
        ReadExtra(out values).SaveExtraProValues(values);
    }

    /// <summary>
    /// The layout 105409 and 105410 share: the wing and level (whose extra properties it returns),
    /// then each property's value.
    /// </summary>
    public static HKWingExtraProProperty ReadExtra(out Dictionary<int, int> _values)
    {
        int wingId = HKNetWorkMessageBack.ReadInt();
        int level = HKNetWorkMessageBack.ReadInt();
        _values = new Dictionary<int, int>();
        short count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            int type = HKNetWorkMessageBack.ReadInt();
            _values[type] = HKNetWorkMessageBack.ReadInt();
        }
        return HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().GetWingExtraProProperty(wingId, level);
    }
}
