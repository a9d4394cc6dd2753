namespace Assets.HKAssetBundleManager.Runtime.HKDownload
{
    /// <summary>
    /// The parameters of one download. Only the script bridge names it: no code reads
    /// a member, so it carries none yet.
    /// </summary>
    public class HKLoadParam
    {
    }
}
