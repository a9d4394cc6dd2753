/// <summary>
/// How a guide started from local data is shown; passed as an int.
/// </summary>
public enum GuideShowType
{
    OldType
}
