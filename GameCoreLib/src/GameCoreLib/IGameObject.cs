using UnityEngine;

namespace GameCoreLib
{
    /// <summary>
    /// The component that holds an entity's GameObject.
    /// </summary>
    public interface IGameObject
    {
        Transform CacheTransform { get; }
    }
}
