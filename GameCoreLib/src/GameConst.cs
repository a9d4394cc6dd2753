public class GameConst
{
    /// <summary>
    /// The tag HKDebug lines of the game's own debugging go under.
    /// </summary>
    public const string LOG_TAG_HKDEBUG = "HKDEBUG";
}
