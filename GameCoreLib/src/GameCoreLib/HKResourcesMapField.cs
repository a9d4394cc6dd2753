namespace GameCoreLib
{
    /// <summary>
    /// One entry of the resource map (Config/ResourcesMap): a file's name, its source path and its
    /// path under Resources.
    /// </summary>
    [System.Serializable]
    public class HKResourcesMapField
    {
        public string fileName;
        public string filePath;
        public string ResourcesPath;
    }
}
