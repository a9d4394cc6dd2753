/// <summary>
/// When a hot-fix method runs relative to the method it patches. Only the script bridge names
/// it; no code uses a member, so none is written.
/// </summary>
public enum HKHotfixMethodOrder
{
}
