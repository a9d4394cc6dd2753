namespace GameCoreLib
{
    /// <summary>
    /// Which path of a mapped resource AppResMappingComponent gives.
    /// </summary>
    public enum FilePathType
    {
        ResourcesPath,
        SourcePath,
    }
}
