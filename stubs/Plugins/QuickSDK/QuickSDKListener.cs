// Stand-in for QuickSDK (channel login/pay SDK): the base of the object QuickSDK reports to.
using UnityEngine;

namespace quicksdk
{
    public abstract partial class QuickSDKListener : MonoBehaviour
    {
        public abstract void onInitSuccess();

        public abstract void onLoginSuccess(UserInfo userInfo);

        public abstract void onPaySuccess(PayResult payResult);

        public abstract void onPayFailed(PayResult payResult);
    }
}
