using UnityEngine;

/// <summary>
/// An atlas packed at run time; the Lua hotfix bridge hands out its sprite entries and its
/// packer's placement choice.
/// </summary>
public class HKUIDynamicAtlas : MonoBehaviour
{
    /// <summary>
    /// One sprite placed in the atlas.
    /// </summary>
    public class SpriteEntry
    {
    }

    /// <summary>
    /// Places rectangles in the atlas texture.
    /// </summary>
    public class UITexturePacker
    {
        // No code names a member; only the type is used.
        public enum FreeRectChoiceHeuristic
        {
        }
    }
}
