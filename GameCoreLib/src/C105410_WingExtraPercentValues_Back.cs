using System.Collections.Generic;

/// <summary>
/// 翅膀额外属性: a wing level's extra percentages (its add_pro_percent) as the server counts them, kept with
/// the wing's earlier levels' totals by HKWingExtraProProperty.SaveExtraPercentValues (the one
/// HKWingDataManager.GetWingExtraProProperty holds for that wing and level). The id (of the wing
/// group 1054xx) and the layout are a guess: int wing id, int level, a short count, then each int
/// property type and int value.
/// </summary>
public class C105410_WingExtraPercentValues_Back
{
    public static void parseData()
    {
        Dictionary<int, int> values;
        C105409_WingExtraProValues_Back.ReadExtra(out values).SaveExtraPercentValues(values);
    }
}
