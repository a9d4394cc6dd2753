// Stand-in for PigeonCoopToolkit AllTheTags: a component giving its object any number of tags, and the finders over them.
using System.Collections.Generic;
using UnityEngine;

namespace PigeonCoopToolkit.AllTheTags
{
    public partial class Tags : MonoBehaviour
    {
        public List<Internal.Tag> tags = new List<Internal.Tag>();

        public bool HasTag(string tag)
        {
            return tags.Exists(t => t != null && t.name == tag);
        }

        /// <summary>
        /// The first object under parent (depth first, parent itself excluded) that carries the
        /// tag, in its Tags or as its own engine tag; null when none does.
        /// </summary>
        public static GameObject FindFirtChildWithTag(GameObject parent, string tag)
        {
            foreach (Transform child in parent.transform)
            {
                if (Internal.AllTheTags.Carries(child.gameObject, tag))
                {
                    return child.gameObject;
                }
                var found = FindFirtChildWithTag(child.gameObject, tag);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }
}

namespace PigeonCoopToolkit.AllTheTags.Internal
{
    [System.Serializable]
    public partial class Tag
    {
        public string name;
    }

    public static partial class AllTheTags
    {
        /// <summary>Every active object carrying the tag, in its Tags or as its own engine tag.</summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            var found = new List<GameObject>(GameObject.FindGameObjectsWithTag(tag));
            foreach (var tags in Object.FindObjectsOfType<Tags>())
            {
                if (tags.HasTag(tag) && !found.Contains(tags.gameObject))
                {
                    found.Add(tags.gameObject);
                }
            }
            return found.ToArray();
        }

        internal static bool Carries(GameObject go, string tag)
        {
            var tags = go.GetComponent<Tags>();
            return go.CompareTag(tag) || (tags != null && tags.HasTag(tag));
        }
    }
}
