using System;

/// <summary>
/// 小广告数据: which ad pictures a hero of some level sees, shown at most once a day.
/// </summary>
public class HKAdDataManager : HKSingletonMonoBehaviour<HKAdDataManager>
{
    private const string TodayShowedKey = "HKAdDataManager.ShowedDay";

    private static string Today
    {
        get { return DateTime.Now.ToString("yyyy-MM-dd"); }
    }

    /// <summary>
    /// The '#'-separated pictures of the first ad whose level range holds the level; empty when the
    /// ads were already shown today or no ad fits.
    /// </summary>
    public string GetShowAdPicsByLevel(int _level)
    {
        if (HKPlayerPrefs.HasKey(TodayShowedKey) && HKPlayerPrefs.GetString(TodayShowedKey) == Today)
        {
            return string.Empty;
        }
        foreach (table_ad ad in DataBaseManager<HKAdManager, table_ad>.GetInstance().adsDic.Values)
        {
            if (ad.level_min <= _level && _level <= ad.level_max)
            {
                return ad.pics;
            }
        }
        return string.Empty;
    }

    /// <summary>
    /// Marks the ads as shown today.
    /// </summary>
    public void SaveTodayShowedFlag()
    {
        HKPlayerPrefs.SetString(TodayShowedKey, Today);
    }
}
