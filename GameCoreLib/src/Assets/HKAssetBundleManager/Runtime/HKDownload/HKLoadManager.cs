namespace Assets.HKAssetBundleManager.Runtime.HKDownload
{
    /// <summary>
    /// The manager of the asset bundle downloads. Only the script bridge names it: no code
    /// calls a member, so it carries none yet.
    /// </summary>
    public class HKLoadManager
    {
    }
}
