public partial class HKDailyRechargeDefine
{
    /// <summary>
    /// State of the daily one-yuan reward as HKDailyRechargeDataManager.DailyRechargeReceived holds
    /// it; the numbers are the ones HKRequestDailyRechargeManager stores (0 not yet, 1 claimed,
    /// 2 can be claimed).
    /// </summary>
    public enum HasReceiveStatus
    {
        NotReach = 0,
        Received = 1,
        CanReceive = 2,
    }

    /// <summary>
    /// State of the recharge-treasure draw button: enough tokens (Abled) or not (UnSatisfy).
    /// Only compared with each other; the order is a guess.
    /// </summary>
    public enum RechargeGetButtonState
    {
        UnSatisfy = 0,
        Abled = 1,
    }
}
