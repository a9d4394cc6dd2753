namespace Assets.HKAssetBundleManager.Runtime.HKDownload
{
    /// <summary>
    /// The kind of file a download fetches. Only the script bridge names it (passed to the load
    /// manager); no code uses a member, so none is written.
    /// </summary>
    public enum HKLoadFileType
    {
    }
}
