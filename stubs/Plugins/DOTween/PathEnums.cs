// Stand-in for DOTween: path and axis options that the game passes (a path is always followed point to point here).
namespace DG.Tweening
{
    public enum PathType
    {
        Linear,
    }

    public enum PathMode
    {
        Full3D,
    }

    public enum AxisConstraint
    {
        None,
    }
}

namespace DG.Tweening.Core
{
    public enum TargetType
    {
    }
}
