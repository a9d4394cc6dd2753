/*
 * Drives the permanent rift battle overlay. Its two buttons share one click handler that tells
 * them apart by UIButton.current. The return button asks HKRequestReviveManager to start the exit
 * countdown, and the hide-model button only posts a fixed tip message. Opening the window resets
 * the hide-model marker to unselected.
 */
using GameCoreLib;
using ElnoDex;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.RiftFightWindow,
    LayerType = WindowLayerType.Permanent)] // 裂隙战斗窗口
public class HKUIRiftFightWindow : HKUIWindowBase
{
    public UIButton btnHideModel; // 隐藏其他角色
    public UISprite spriteHideModelSelected; // btnHideModel 的 选中状态

    public UIButton btnReturnCity; // 返回城镇

    private void Awake()
    {
        // UI绑定
        EventDelegate.Add(btnReturnCity.onClick, OnBtnClick);
        EventDelegate.Add(btnHideModel.onClick, OnBtnClick);
    }

    //点击按钮回调
    private void OnBtnClick()
    {
        // UIButton.current names the button whose onClick is firing, which lets both bindings made
        // in Awake share this handler.
        var _tmpBtn = UIButton.current;
        if (_tmpBtn == btnReturnCity)
        {
            HKRequestReviveManager.RequestExitCountdown();
        }
        else if (_tmpBtn == btnHideModel)
        {
            // No model hiding happens here; the button posts this text through HKMsgTipsTools with
            // argument 0.
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Lock\tStay tuned!!", 0);
        }
    }

    /// <inheritdoc />
    public override void OnOpen()
    {
        base.OnOpen();
        // 目前的模型隐藏数据 默认为 false = 显示， 玩家手动设置 true = 隐藏
        ChangeHideModelSelected(false);
    }

    /// <inheritdoc />
    public override void OnClose()
    {
        base.OnClose();
    }

    /// <summary>
    /// 改变 btnHideModel 的 选中状态
    /// </summary>
    /// <param name="_selected"></param>
    private void ChangeHideModelSelected(bool _selected)
    {
        CommonTools.SetActive(spriteHideModelSelected, _selected);
    }
}
