namespace Com.Zallatia.Pool
{
    /// <summary>
    /// Makes, shows, hides and destroys the objects of a pool.
    /// </summary>
    public interface IObjectFactory<T>
    {
        T CreateObject(bool doActive);

        void DestroyObject(T t);

        void ActivateObject(T t);

        void UnActivateObject(T t);
    }
}
