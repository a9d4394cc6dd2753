namespace Com.Zallatia.Pool
{
    /// <summary>
    /// A pool of reusable objects: taken out active, given back (restored) inactive.
    /// </summary>
    public interface IObjectPool<T>
    {
        T Take();

        void Restore(T t);

        /// <summary>
        /// Makes one more idle object ahead of need.
        /// </summary>
        T AddObject();

        int IdleNum();

        int ActiveNum();

        void Clear();
    }
}
