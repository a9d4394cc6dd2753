// Stand-in for QuickSDK (channel login/pay SDK): the order the game asks the channel to pay.
namespace quicksdk
{
    public class OrderInfo
    {
        public string goodsID;
        public int count;
        public double amount;
        public string cpOrderID;
    }
}
