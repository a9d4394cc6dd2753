// Stand-in for EasyTouch (HedgehogTeam): the on-screen joystick component; input is idle, so it never moves.
using UnityEngine;

public partial class EasyJoystick : MonoBehaviour
{
    /// <summary>
    /// These enums have no members here, while in EasyTouch each one lists its choices.
    /// </summary>
    public enum JoystickAnchor
    {
    }

    public enum InteractionType
    {
    }

    public enum PropertiesInfluenced
    {
    }

    public enum AxisInfluenced
    {
    }

    public delegate void JoystickMoveStartHandler(MovingJoystick move);

    public delegate void JoystickMoveHandler(MovingJoystick move);

    public delegate void JoystickMoveEndHandler(MovingJoystick move);

    public delegate void JoystickTouchStartHandler(MovingJoystick move);

    public delegate void JoystickTapHandler(MovingJoystick move);

    public delegate void JoystickDoubleTapHandler(MovingJoystick move);

    public delegate void JoystickTouchUpHandler(MovingJoystick move);
}

public partial class MovingJoystick
{
}
