// Stand-in for UFPS vp_TimeUtility: only its Units type is named (by the script bridge).
public partial class vp_TimeUtility
{
    public struct Units
    {
    }
}
