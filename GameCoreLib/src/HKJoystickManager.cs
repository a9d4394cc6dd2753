using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows and hides the on-screen joysticks (the stick of the joystick window), e.g. while the
/// connection is lost or the screen is blacked out.
/// </summary>
public class HKJoystickManager : HKSingletonMonoBehaviour<HKJoystickManager>
{
    /// <summary>
    /// The sticks Hide took away, for Show to bring back.
    /// </summary>
    private readonly List<Joystick> hiddenJoysticks = new List<Joystick>();

    /// <summary>
    /// True while a joystick is on screen.
    /// </summary>
    public bool isOpen()
    {
        return FindObjectsOfType<Joystick>().Length > 0;
    }

    /// <summary>
    /// Takes the joysticks off the screen; with _reset each stick goes back to the centre first,
    /// so the hero stops.
    /// </summary>
    public void Hide(bool _reset)
    {
        foreach (Joystick joystick in FindObjectsOfType<Joystick>())
        {
            if (_reset)
            {
                joystick.Reset();
            }
            joystick.gameObject.SetActive(false);
            hiddenJoysticks.Add(joystick);
        }
    }

    /// <summary>
    /// Puts back the joysticks Hide took away; with _reset each stick starts from the centre.
    /// </summary>
    public void Show(bool _reset)
    {
        foreach (Joystick joystick in hiddenJoysticks)
        {
            if (null == joystick)
            {
                continue;
            }
            if (_reset)
            {
                joystick.Reset();
            }
            joystick.gameObject.SetActive(true);
        }
        hiddenJoysticks.Clear();
    }
}
