namespace GameFramework.Resource
{
    public class ResourcesManager
    {
        /// <summary>
        /// Where a checked resource is loaded from. No caller names a member; the two places the
        /// resource service reads bundles from (LoadAssetType) are guessed.
        /// </summary>
        public enum LoadType
        {
            StreamingAsset,
            PersistentDataPath,
        }
    }
}
