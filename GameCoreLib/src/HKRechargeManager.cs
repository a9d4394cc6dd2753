/// <summary>
/// 发起充值购买，以及优惠礼包的数据
/// </summary>
public class HKRechargeManager : HKSingletonMonoBehaviour<HKRechargeManager>
{
    /// <summary>
    /// 优惠礼包
    /// </summary>
    public HKRechargeDefine.YhlbData mYhlbData = new HKRechargeDefine.YhlbData();

    /// <summary>
    /// 购买一个充值商品:向服务器要订单(回103204，再交给支付SDK)，等待期间显示等待窗口
    /// </summary>
    public void OnBuy(string _productId)
    {
        // Returns before the waiting window opens, so an empty id shows no waiting window and
        // sends nothing.
        if (string.IsNullOrEmpty(_productId))
        {
            return;
        }
        HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().openWaittingWindow(string.Empty);
        // _productId must hold a whole number, because int.Parse converts it for the order
        // request.
        HKRequestManager.getInstance().RequestRechargeOrderId(int.Parse(_productId));
    }

    /// <summary>
    /// 领取已购买的优惠礼包(reqYhlbGet)
    /// </summary>
    public void OnGet()
    {
        // A request is sent only when the state is 1; any other value returns without sending.
        if (mYhlbData.YhlbState != 1)
        {
            return;
        }
        HKRequestManager.getInstance().reqYhlbGet();
    }
}
