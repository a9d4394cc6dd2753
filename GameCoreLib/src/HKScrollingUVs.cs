/*
 * Scrolls a texture on one of this object's materials by adding uvAnimationRate times frame time
 * to a running offset each LateUpdate; the renderer and material are looked up lazily and cached.
 */
using UnityEngine;

public class HKScrollingUVs : MonoBehaviour
{
    public Vector2 uvAnimationRate = new Vector2(1.0f, 0.0f);
    string textureName = "_MainTex";

    Vector2 uvOffset = Vector2.zero;
    public int materialIndex = 0;

    /// <summary>
    /// Starting at -1 differs from the default materialIndex of 0, so the first read fetches the
    /// material; a changed materialIndex triggers a fresh lookup.
    /// </summary>
    int index = -1;
    Renderer m_renderer;
    Material m_material;
    Renderer m_Renderer
    {
        get
        {
            if (null == m_renderer)
            {
                m_renderer = GetComponent<Renderer>();
            }
            return m_renderer;
        }
    }
    Material m_Material
    {
        get
        {
            if (index != materialIndex)
            {
                index = materialIndex;
                m_material = m_Renderer.materials[materialIndex];
            }
            return m_material;
        }
    }
    void LateUpdate () {
        // The offset keeps advancing while the renderer is disabled; at rate (1, 0), half a second
        // adds (0.5, 0).
        uvOffset += (uvAnimationRate * Time.deltaTime);
        if (m_Renderer.enabled) {
            m_Material.SetTextureOffset (textureName, uvOffset);
        }
    }
}
