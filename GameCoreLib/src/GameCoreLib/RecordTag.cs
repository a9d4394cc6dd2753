namespace GameCoreLib
{
    /// <summary>
    /// The steps before entering the game that HKAppMain.SendRecord reports; the number sent is the
    /// member's value. Only the loading step is named by the code; its number is a guess.
    /// </summary>
    public enum RecordTag
    {
        Tag_LoadingProgress = 1,
    }
}
