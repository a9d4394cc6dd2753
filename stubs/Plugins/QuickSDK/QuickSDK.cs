// Stand-in for QuickSDK (channel login/pay SDK): no channel is behind it; it keeps the listener it is given and tells it, as a channel does when the game starts it, that it is initialised and that this machine's user is logged in (no token); a payment is answered unpaid (onPayFailed) unless a test has set it to answer paid.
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

        /// <summary>
        /// Keeps the listener and answers as a channel does once the game has started it: init
        /// done, then the account logged in (this machine's user; no channel issues a token here).
        /// </summary>
        public void setListener(QuickSDKListener _listener)
        {
            listener = _listener;
            if (listener == null)
            {
                return;
            }
            listener.onInitSuccess();
            UserInfo user = new UserInfo();
            user.uid = System.Environment.UserName;
            user.userName = System.Environment.UserName;
            user.token = string.Empty;
            listener.onLoginSuccess(user);
        }

        /// <summary>The channel's type: 0, no channel is behind this stand-in.</summary>
        public int channelType()
        {
            return 0;
        }

        /// <summary>The SDK's version: this stand-in's.</summary>
        public string sdkVersion()
        {
            return typeof(QuickSDK).Assembly.GetName().Version.ToString();
        }

        /// <summary>The device's id: this machine's name.</summary>
        public string deviceId()
        {
            return System.Environment.MachineName;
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
