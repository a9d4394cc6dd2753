namespace ElnoDex
{
    /// <summary>
    /// Player settings kept by key, resolved from the container (App.Make&lt;IConfigManager&gt;()).
    /// </summary>
    public interface IConfigManager
    {
        /// <summary>
        /// The stored value, or <paramref name="def"/> when the key was never set.
        /// </summary>
        T Get<T>(string key, T def);

        void Set<T>(string key, T value);
    }
}
