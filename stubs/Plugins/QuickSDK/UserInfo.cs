// Stand-in for QuickSDK (channel login/pay SDK): the account the channel logged in.
namespace quicksdk
{
    public class UserInfo
    {
        public string uid;
        public string userName;
        public string token;
    }
}
