/// <summary>
/// 试炼之地的定义.
/// </summary>
public class HKShiLianDefine
{
    /// <summary>
    /// The player's 试炼 state for today, kept by HKShiLianManager.
    /// </summary>
    public class ShiLianData
    {
        /// <summary>
        /// Entries used today, as the server reports them.
        /// </summary>
        public int HasEnterTimes = 0;

        /// <summary>
        /// Entries bought today, as the server reports them.
        /// </summary>
        public int HasBuytimes = 0;

        /// <summary>
        /// Entries left today: the daily free count minus the entries used, never below 0.
        /// </summary>
        public int EnterTimes
        {
            get
            {
                int left = HKGameParam.shilian_day_free_Enter_count - HasEnterTimes;
                return left > 0 ? left : 0;
            }
        }
    }
}
