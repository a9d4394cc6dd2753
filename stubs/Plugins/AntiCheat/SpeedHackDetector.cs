// Stand-in for CodeStage AntiCheat: SpeedHackDetector is only named (by the script bridge); it detects nothing here.
namespace CodeStage.AntiCheat.Detectors
{
    public partial class SpeedHackDetector
    {
    }
}
