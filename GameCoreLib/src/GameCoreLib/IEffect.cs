using ElnoDex;

namespace GameCoreLib
{
    /// <summary>
    /// An effect entity.
    /// </summary>
    public interface IEffect : IEntity
    {
    }
}
