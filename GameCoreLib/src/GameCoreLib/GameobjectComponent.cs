using ElnoDex;
using UnityEngine;

namespace GameCoreLib
{
    /// <summary>
    /// Holds the GameObject an entity was given when the component was added.
    /// </summary>
    public class GameobjectComponent : AComponent, IGameObject
    {
        public Transform CacheTransform { get; private set; }

        public override void Load<A>(A _a)
        {
            base.Load<A>(_a);
            GameObject go = _a as GameObject;
            if (null != go)
            {
                CacheTransform = go.transform;
            }
        }

        public override void Dispose()
        {
            CacheTransform = null;
            base.Dispose();
        }
    }
}
