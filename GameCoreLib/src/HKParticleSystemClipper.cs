/*
 * Keeps particle systems and mesh renderers under a soft-clipped NGUI panel inside that panel's
 * visible rectangle. Start checks the panel and calls OnStart, as OnEnable does; OnStart repeats
 * Clip every ClipInterval seconds until OnDisable or OnDestroy cancels it. Each Clip pass gets the
 * world-space rectangle from CalcClipArea and writes it to every child material's _Area.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(UIPanel))]
public class HKParticleSystemClipper : MonoBehaviour
{
    private const string ParticleShaderName = "Particles/Additive Clip";
    private const string MeshShaderName = "Unlit/Transparent Clip";

    /// <summary>
    /// Seconds between Clip passes, so a moved or resized panel can take up to half a second to
    /// show in the children.
    /// </summary>
    private const float ClipInterval = 0.5f;  // Clip 切割频率
    private UIPanel m_targetPanel;

    private Shader m_particle_shader;
    private Shader m_mesh_shader;
    // Use this for initialization
    private void Start()
    {
        m_targetPanel = GetComponent<UIPanel>();
        if (m_targetPanel == null)
            throw new ArgumentNullException("Cann't find the right UIPanel");

        if (m_targetPanel.clipping != UIDrawCall.Clipping.SoftClip)
            throw new InvalidOperationException("Don't need to clip");

        m_particle_shader = Shader.Find(ParticleShaderName);
        m_mesh_shader = Shader.Find(MeshShaderName);

        //初始化的时候第一次调用OnStart
        OnStart();
    }

    private void OnStart()
    {
        // OnEnable runs before Start and both call this, so the check keeps a second repeating
        // schedule from being added.
        if (!IsInvoking("Clip"))
            InvokeRepeating("Clip", 0, ClipInterval);
    }

    /*
     *计算裁剪区域
     */
    private Vector4 CalcClipArea()
    {
        // finalClipRegion holds the center in x,y and the size in z,w, so (0,0,400,300) gives
        // edges left -200, bottom -150, right 200, top 150.
        var region = m_targetPanel.finalClipRegion;

        var area = new Vector4()
        {
            x = region.x - region.z/2,  //left
            y = region.y - region.w/2,  //bottom
            z = region.x + region.z/2,  //right
            w = region.y + region.w/2,  //top
        };

        var root = NGUITools.FindInParents<UIRoot>(transform);
        var worldOffset = root.transform.position +
                          (m_targetPanel.transform.position - root.transform.position);

        var absolutePixelSize = 2f;
        // Scales panel pixels by 2 divided by the UIRoot manual height; with manualHeight 720, a
        // 200-pixel edge becomes about 0.56 world units.
        var halfHeight = absolutePixelSize / root.manualHeight;

        return new Vector4()
        {
            x = worldOffset.x + area.x * halfHeight,
            y = worldOffset.y + area.y * halfHeight,
            z = worldOffset.x + area.z * halfHeight,
            w = worldOffset.y + area.w * halfHeight,
        };
    }

    public void Clip()
    {
        //m_targetPanel为空停止裁剪
        if (m_targetPanel == null)
            return;

        var area = CalcClipArea();
        foreach (var ps in GetComponentsInChildren<ParticleSystem>())
        {
            // The material property gives each renderer its own material instance, so the shader
            // swap and _Area value stay off the shared asset.
            var mt = ps.GetComponent<Renderer>().material;
            // The shader is swapped only when Shader.Find locates a variant with " Clip" appended;
            // _Area is set either way.
            if (!mt.shader.name.EndsWith(" Clip"))
            {
                var shader = Shader.Find(mt.shader.name + " Clip");
                if (shader != null)
                {
                    mt.shader = shader;
                }
            }
            mt.SetVector("_Area", area);
        }

        foreach (var r in GetComponentsInChildren<MeshRenderer>())
        {
            var mt = r.GetComponent<Renderer>().material;
            if (!mt.shader.name.EndsWith(" Clip"))
            {
                var shader = Shader.Find(mt.shader.name + " Clip");
                if (shader != null)
                {
                    mt.shader = shader;
                }
            }

            mt.SetVector("_Area", area);
        }
    }

    private void OnEnable()
    {
        OnStart();
    }

    private void OnDisable()
    {
        //关闭的时候取消重复执行
        CancelInvoke("Clip");
    }

    private void OnDestroy()
    {
        //销毁的时候取消重复执行
        CancelInvoke("Clip");
    }
}
