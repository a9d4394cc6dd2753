namespace ElnoDex
{
    /// <summary>
    /// Where an asset bundle is read from.
    /// </summary>
    public enum LoadAssetType
    {
        StreamingAsset,
        PersistentDataPath,
    }
}
