/// <summary>
/// What the platform SDK told the game about the device, channel and account. This build has no
/// SDK, so each value stays as the game sets it (empty or 0 until then).
/// </summary>
public class HKSDKUtils
{
    /// <summary>
    /// PlayerPrefs key: 1 when the SDK account logs in by itself, 0 when it doesn't.
    /// </summary>
    public const string galrinexAutoLoginKey = "galrinexAutoLoginKey";

    public string ServerTypeStr { get; set; }
    public string PlatformStr { get; set; }
    public string ChannelName { get; set; }
    public string ChannelAppID { get; set; }
    public string ChannelLoginToken { get; set; }
    public string ChannelLoginExtStr { get; set; }
    public string GaeaAppID { get; set; }
    public string AppVersion { get; set; }
    public string GameUpdateVersion { get; set; }
    public string IpStr { get; set; }
    public string DeviceID { get; set; }
    public string DeviceID1 { get; set; }
    public string DeviceID2 { get; set; }
    public string DeviceTokenStr { get; set; }
    public string IOSSpecificModelsStr { get; set; }
    public string FZSessionId { get; set; }
    public int LoginType { get; set; }

    public int NJAppid { get; set; }
    public int NJChildId { get; set; }
    public int NJChannelId { get; set; }
    public int NJAcId { get; set; }
    public int NJPackageId { get; set; }
    public string NJSDKVer { get; set; }
    public string NJImei { get; set; }

    /// <summary>
    /// The Android device id; a machine that is no Android device has none, so this is empty.
    /// </summary>
    public string GetAndroidID()
    {
        return string.Empty;
    }
}
