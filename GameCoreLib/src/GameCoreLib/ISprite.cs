using ElnoDex;

namespace GameCoreLib
{
    /// <summary>
    /// A character entity (SpriteEntity).
    /// </summary>
    public interface ISprite : IEntity
    {
    }
}
