namespace ElnoDex
{
    public static class Utility
    {
        public static class Path
        {
            /// <summary>
            /// The bundle file name of a resource: "main" gives "main.assetbundle" (the suffix
            /// HKMapLoad uses for bundles).
            /// </summary>
            public static string GetResourceNameWithSuffix(string _resourceName)
            {
                return _resourceName + ".assetbundle";
            }
        }
    }
}
