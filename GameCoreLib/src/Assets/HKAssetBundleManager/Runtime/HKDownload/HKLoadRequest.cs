namespace Assets.HKAssetBundleManager.Runtime.HKDownload
{
    /// <summary>
    /// One download request and the callbacks it reports through. Only the script bridge names it
    /// (its three delegate types); their parameters are a guess: each hands over the request, with
    /// the error text or the progress from 0 to 1.
    /// </summary>
    public class HKLoadRequest
    {
        public delegate void DownCompleteDelegate(HKLoadRequest _request);

        public delegate void ErrorDelegate(HKLoadRequest _request, string _error);

        public delegate void ProcessDelegate(HKLoadRequest _request, float _progress);
    }
}
