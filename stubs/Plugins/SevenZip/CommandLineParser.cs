// Stand-in for the LZMA SDK's command-line parser: only its types are named (by the script bridge).
namespace SevenZip.CommandLineParser
{
    public enum SwitchType
    {
    }

    public partial class SwitchResult
    {
    }
}
