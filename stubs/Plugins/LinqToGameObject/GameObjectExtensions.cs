// Stand-in for LINQ to GameObject (Unity.Linq): walks a GameObject's hierarchy.
using System.Collections.Generic;
using UnityEngine;

namespace Unity.Linq
{
    public static class GameObjectExtensions
    {
        /// <summary>Every object below origin, depth first, in child order; origin itself not included.</summary>
        public static IEnumerable<GameObject> Descendants(this GameObject origin)
        {
            foreach (Transform child in origin.transform)
            {
                yield return child.gameObject;
                foreach (var below in child.gameObject.Descendants())
                {
                    yield return below;
                }
            }
        }
    }
}
