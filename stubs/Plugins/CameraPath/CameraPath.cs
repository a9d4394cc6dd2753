// Stand-in for Camera Path Animator: only its callback types are named (by the script bridge); no camera path is played.
using UnityEngine;

public partial class CameraPath : MonoBehaviour
{
    /// <summary>
    /// Camera Path Animator also has events of these handler types on its classes; none is declared
    /// here, so nothing can subscribe or be called back.
    /// </summary>
    public delegate void RecalculateCurvesHandler();

    public delegate void CleanUpListsHandler();

    public delegate void PathPointAddedHandler(CameraPathControlPoint point);

    public delegate void PathPointRemovedHandler(CameraPathControlPoint point);

    public delegate void CheckStartPointCullHandler(float percentage);

    public delegate void CheckEndPointCullHandler(float percentage);
}

public partial class CameraPathControlPoint
{
}

public partial class CameraPathAnimator : MonoBehaviour
{
    public delegate void AnimationStartedEventHandler();

    public delegate void AnimationPausedEventHandler();

    public delegate void AnimationStoppedEventHandler();

    public delegate void AnimationFinishedEventHandler();

    public delegate void AnimationLoopedEventHandler();

    public delegate void AnimationPingPongEventHandler();

    public delegate void AnimationPointReachedEventHandler();

    public delegate void AnimationPointReachedWithNumberEventHandler(int pointNumber);

    public delegate void AnimationCustomEventHandler(string eventName);
}

public partial class CameraPathEventList
{
    public delegate void CameraPathEventPointHandler(string eventName);
}

public partial class CameraPathDelayList
{
    public delegate void CameraPathDelayEventHandler(float time);
}
