// Stand-in for QuickSDK (channel login/pay SDK): what the channel answers about a payment.
namespace quicksdk
{
    public class PayResult
    {
        public string orderId;
        public string cpOrderId;
    }
}
