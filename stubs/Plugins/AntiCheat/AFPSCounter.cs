// Stand-in for CodeStage Advanced FPS Counter: only named (by the script bridge), as the callers spell its namespace; it shows nothing.
namespace CodeStage.AdvanecedFPSCounter
{
    public partial class AFPSCounter
    {
    }
}

namespace CodeStage.AdvanecedFPSCounter.Label
{
    public enum LabelAnchor
    {
    }
}
