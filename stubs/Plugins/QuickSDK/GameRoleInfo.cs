// Stand-in for QuickSDK (channel login/pay SDK): the role a payment is made for.
namespace quicksdk
{
    public class GameRoleInfo
    {
        public string serverName;
        public string gameRoleName;
        public string gameRoleID;
        public string gameRoleBalance;
        public string vipLevel;
        public string gameRoleLevel;
        public string partyName;
    }
}
