// Stand-in for QuickSDK (channel login/pay SDK): no channel is behind it; it keeps the listener it is given, and a payment is answered unpaid (onPayFailed) unless a test has set it to answer paid.
namespace quicksdk
{
    public partial class QuickSDK
    {
        private static QuickSDK instance;
        private QuickSDKListener listener;
        private bool answerPaid;
        private int channelOrderSerial;

        public static QuickSDK getInstance()
        {
            if (instance == null)
            {
                instance = new QuickSDK();
            }
            return instance;
        }

        public void setListener(QuickSDKListener _listener)
        {
            listener = _listener;
        }

        /// <summary>
        /// Pays an order: no billing service is behind this stand-in, so the listener is told the
        /// payment failed; only after a test's AnswerPaid(true) is it told the payment succeeded.
        /// </summary>
        public void pay(OrderInfo orderInfo, GameRoleInfo gameRoleInfo)
        {
            if (listener == null)
            {
                return;
            }
            PayResult result = new PayResult();
            result.cpOrderId = orderInfo.cpOrderID;
            if (answerPaid)
            {
                channelOrderSerial++;
                result.orderId = "quick" + channelOrderSerial;
                listener.onPaySuccess(result);
            }
            else
            {
                result.orderId = string.Empty;
                listener.onPayFailed(result);
            }
        }

        /// <summary>
        /// For tests only: whether the next payments are answered paid. The game never calls it.
        /// </summary>
        public void AnswerPaid(bool _paid)
        {
            answerPaid = _paid;
        }
    }
}
