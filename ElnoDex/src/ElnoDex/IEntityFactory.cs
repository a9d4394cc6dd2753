/*
 * Declares making an entity of type T from zero to three typed arguments, with an optional alias
 * name, and removing one.
 */
namespace ElnoDex
{
    public interface IEntityFactory
    {
        T CreateEntity<T>(string _aliasName = null) where T : IEntity;
        T CreateEntity<T, A>(A _a, string _aliasName = null) where T : class, IEntity;
        T CreateEntity<T, A, B>(A _a, B _b, string _aliasName = null) where T : class, IEntity;
        T CreateEntity<T, A, B, C>(A _a, B _b, C _c, string _aliasName = null) where T : class, IEntity;
        void RemoveEntity(IEntity _entity);
    }
}
