/// <summary>
/// Guide sequences started by code rather than by the guide table's order; the value is passed to
/// HKGuideManager.StartGuide as the sequence. WindowShow starts the guide of a window being shown;
/// its number is a guess (no table or caller gives it).
/// </summary>
public static class GuideType
{
    public const int WindowShow = 0;
}
