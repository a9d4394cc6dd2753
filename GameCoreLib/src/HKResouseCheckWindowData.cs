using UnityEngine;

/// <summary>
/// What the resource check learned about this build and where its tables are: whether table JSON
/// is taken from the download folder ("true") or from the build, whether this is a store build
/// ("true") or a dev build, the local table folder and the table CDN address. Unset values mean
/// the build's own tables and a dev build.
/// </summary>
public class HKResouseCheckWindowData
{
    public string IsLoadDownloadJson;

    public string IsNormalAPK;

    public string LocalTablePath = Application.persistentDataPath;

    /// <summary>
    /// No CDN is known to the build; empty until the resource check sets it.
    /// </summary>
    public string CdnTablePath = string.Empty;
}
