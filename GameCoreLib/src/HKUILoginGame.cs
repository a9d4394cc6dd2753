using UnityEngine;
using Assets.CymeRix.HKModel.HKUI.L;
using XLua;

/// <summary>
/// 登录按钮
/// </summary>
public class HKUILoginGame : HKUIBaseL
{
    public HKUILoginGame(UILogicType _type, HKUIInterface _interface)
        : base(_type, _interface)
    {
    }

    /// <summary>
    /// Logs the account the SDK logged in to the game server, as the SDK's login callback does.
    /// </summary>
    public override void OnClick()
    {
        HKRequestManager.getInstance().reqLoginAccount(HKApplicationEvent.sdkUserId, HKSingletonInst<HKSDKUtils>.GetInstance().ChannelLoginToken ?? string.Empty);
        base.OnClick();
    }
}
