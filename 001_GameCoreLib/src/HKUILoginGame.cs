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
    /// Left empty, so clicking does nothing and base.OnClick is not called.
    /// </summary>
    public override void OnClick()
    {
    }
}
