// Stand-in for CodeStage AntiCheat: InjectionDetector is only named (by the script bridge); it detects nothing here.
namespace CodeStage.AntiCheat.Detectors
{
    public partial class InjectionDetector
    {
    }
}
