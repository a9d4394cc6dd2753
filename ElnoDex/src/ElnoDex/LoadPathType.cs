namespace ElnoDex
{
    /// <summary>
    /// Which folder the resource service's disk (IFileDiskSystem) stands in. No caller names a
    /// member; the two folders Unity gives a game to write in are guessed.
    /// </summary>
    public enum LoadPathType
    {
        PersistentDataPath,
        TemporaryCachePath,
    }
}
