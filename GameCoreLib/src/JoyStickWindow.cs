/*
 * A permanent-layer UI window registered for the NGUIJoystick type that wraps a Joystick. Opening
 * starts the joystick. Closing or hiding resets it, puts the hero into idle and zeroes the shared
 * HKJoystickListener angle.
 */
using UnityEngine;
using GameCoreLib;

[GameCoreLib.HKUITypeDefineAttribute(WindowType = HKUIDefine.WindowType.NGUIJoystick, LayerType = GameCoreLib.WindowLayerType.Permanent)]
public class JoyStickWindow : HKUIWindowBase
{
    public Joystick joystick;


    public override void OnOpen()
    {
        base.OnOpen();
        joystick.OnOpen();

    }

    public override void OnClose()
    {
        // The joystick is reset before the base close runs.
        CloseJoystickEvent();
        base.OnClose();

    }



    public override void HideEvent()
    {
        base.HideEvent();
        CloseJoystickEvent();
    }
    public void ShowJoystick() {
        joystick.Lighting(1.0f);
    }
    private void CloseJoystickEvent()
    {
        // This guards against an unassigned joystick; OnOpen and ShowJoystick have no such check.
        if (null != joystick)
        {
            joystick.Reset();
        }
        HKHeroL hero = HKSpriteManager.GetInstance().Hero;
        if (null != hero)
        {
            hero.Idle();
        }

        HKJoystickListener.joystickAngle = 0;
    }
}
