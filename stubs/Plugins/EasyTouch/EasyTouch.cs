// Stand-in for EasyTouch (HedgehogTeam): the gesture events. Input is idle here, so no gesture is ever raised; subscribers are kept.
using UnityEngine;

public partial class EasyTouch : MonoBehaviour
{
    /// <summary>
    /// GestureType and SwipeType have no members here, while EasyTouch lists the gesture kinds and
    /// swipe directions in them.
    /// </summary>
    public enum GestureType
    {
    }

    public enum SwipeType
    {
    }

    public delegate void EasyTouchIsReadyHandler();

    public delegate void TouchCancelHandler(Gesture gesture);

    public delegate void Cancel2FingersHandler(Gesture gesture);

    public delegate void TouchStartHandler(Gesture gesture);

    public delegate void TouchDownHandler(Gesture gesture);

    public delegate void TouchUpHandler(Gesture gesture);

    public delegate void SimpleTapHandler(Gesture gesture);

    public delegate void DoubleTapHandler(Gesture gesture);

    public delegate void LongTapStartHandler(Gesture gesture);

    public delegate void LongTapHandler(Gesture gesture);

    public delegate void LongTapEndHandler(Gesture gesture);

    public delegate void DragStartHandler(Gesture gesture);

    public delegate void DragHandler(Gesture gesture);

    public delegate void DragEndHandler(Gesture gesture);

    public delegate void SwipeStartHandler(Gesture gesture);

    public delegate void SwipeHandler(Gesture gesture);

    public delegate void SwipeEndHandler(Gesture gesture);

    public delegate void TouchStart2FingersHandler(Gesture gesture);

    public delegate void TouchDown2FingersHandler(Gesture gesture);

    public delegate void TouchUp2FingersHandler(Gesture gesture);

    public delegate void SimpleTap2FingersHandler(Gesture gesture);

    public delegate void DoubleTap2FingersHandler(Gesture gesture);

    public delegate void LongTapStart2FingersHandler(Gesture gesture);

    public delegate void LongTap2FingersHandler(Gesture gesture);

    public delegate void LongTapEnd2FingersHandler(Gesture gesture);

    public delegate void TwistHandler(Gesture gesture);

    public delegate void TwistEndHandler(Gesture gesture);

    public delegate void PinchInHandler(Gesture gesture);

    public delegate void PinchOutHandler(Gesture gesture);

    public delegate void PinchEndHandler(Gesture gesture);

    public delegate void DragStart2FingersHandler(Gesture gesture);

    public delegate void Drag2FingersHandler(Gesture gesture);

    public delegate void DragEnd2FingersHandler(Gesture gesture);

    public delegate void SwipeStart2FingersHandler(Gesture gesture);

    public delegate void Swipe2FingersHandler(Gesture gesture);

    public delegate void SwipeEnd2FingersHandler(Gesture gesture);

    /// <summary>
    /// Only these two events exist here, while EasyTouch has an event for each handler type above,
    /// so subscribing to any other gesture event will not compile against this stub.
    /// </summary>
    public static event DoubleTapHandler On_DoubleTap;

    public static event SwipeHandler On_Swipe;
}
