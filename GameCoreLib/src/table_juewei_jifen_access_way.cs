using LitJson;

/// <summary>
/// 忠诚度获取途径
/// </summary>
[System.Serializable]
public class table_juewei_jifen_access_way
{
    /// <summary>
    /// ID
    /// </summary>
    public int acces_id;

    /// <summary>
    /// 忠诚度获取名称
    /// </summary>
    public string access_name;

    /// <summary>
    /// 忠诚度获取途径 国际化
    /// </summary>
    public string access_name_i18n;

    /// <summary>
    /// 获得忠诚度的次数
    /// </summary>
    private int accessTime;

    /// <summary>
    /// Set to 0 by HKJueweiJifenAccessManager on load, then changed through UpdateAccessTime.
    /// </summary>
    public int AccessTime
    {
        get
        {
            return accessTime;
        }
        set
        {
            accessTime = value;
        }
    }
}
