namespace ElnoDex
{
    /// <summary>
    /// An entity made of components: loaded with its arguments, then initialized; disposed when
    /// removed. The id stays the same through Dispose.
    /// </summary>
    public interface IEntity
    {
        long Id { get; }

        void Load();
        void Load<A>(A _a);
        void Load<A, B>(A _a, B _b);
        void Load<A, B, C>(A _a, B _b, C _c);
        void Init();
        void Dispose();

        T GetComponent<T>() where T : class;
    }
}
