// Stand-in for QuickSDK (channel login/pay SDK): no channel is behind it; it keeps the listener it is given and sends it nothing.
namespace quicksdk
{
    public partial class QuickSDK
    {
        private static QuickSDK instance;
        private QuickSDKListener listener;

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
    }
}
