/*
 * Temporarily replaces the material on the active SkinnedMeshRenderer and MeshRenderer children of
 * this GameObject with one loaded from HKShaderManager for a shader type, and later puts the
 * originals back. Execute calls Resume first, then records each renderer's shared material under
 * its instance id before swapping it. Resume restores the recorded materials and empties the
 * table. A timed Execute schedules destruction of this component, and OnDestroy then restores the
 * originals.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 模型Shader动态切换
/// </summary>
public class HKChangeSpriteShader : MonoBehaviour
{
    /// <summary>
    /// Filled only by Execute and emptied only by Resume, so a non-empty table means a swap is
    /// still in effect.
    /// </summary>
    private readonly Dictionary<string, Material> oldMaterials = new Dictionary<string, Material>();
    
    /// <summary>
    /// 传入角色身上的MyShaderType.cs中对应着色器语言的serial值
    /// 角色的gameObject
    /// _duraction:为-1时就是一直扮演，否则只演前面时间，然后返回
    /// </summary>
    /// <param name="_type"></param>
    /// <param name="_duraction"></param>
    public void Execute(HKShaderDefine.HKShaderType _type, float _duraction)
	{
        // Any earlier swap is restored first and the restore table reset, so the recorded
        // materials are always the originals.
        Resume();    
        // Exactly -1 keeps the swap until Resume or removal. Any other value, for example 3,
        // destroys this component after 3 seconds, and OnDestroy then restores the originals.
        if (_duraction != -1f)
        {
            Destroy(this, _duraction);
        }

        // Only active children are searched, here and in Resume. A renderer that is inactive when
        // Resume runs is skipped, but its entry is still cleared.
        SkinnedMeshRenderer[] smr = this.gameObject.transform.GetComponentsInChildren<SkinnedMeshRenderer>();
        // 相同材质共享
        Dictionary<string, Material> sharedMat = new Dictionary<string, Material>();
        foreach (SkinnedMeshRenderer item in smr)
        {
            if (null == item)
            {
                continue;
            }

            Material old_mat = item.sharedMaterial;
            if (null != old_mat)
            {
                // Originals are keyed by the renderer's instance id, and Resume restores them
                // by matching that same id.
                oldMaterials.Add(item.GetInstanceID().ToString(), old_mat);
                HKDebug.Log("skinMeshRenderShareMaterial Share Material Name = " + old_mat.name);
                // 相同材质
                Material mat = null;
                // A miss on the original material's name loads a material from HKShaderManager for
                // this renderer.
                if (!sharedMat.TryGetValue(old_mat.name, out mat))
                {
                    mat = HKShaderManager.GetInstance().LoadMaterialByShaderType(_type);
                }
                
                // If the load returns null, the renderer keeps its original material, though that
                // material is already recorded for restore.
                if (null != mat)
                {
                    item.sharedMaterial = mat;

                    // 普通高光不需要原有贴图
                    if (_type != HKShaderDefine.HKShaderType.ST_BASE)
                    {
                        Texture mainTexture = old_mat.mainTexture;
                        if (null != mainTexture)
                        {
                            // The renderer's original main texture is copied into the new
                            // material's _mainTexture property. ST_BASE skips this copy.
                            mat.SetTexture("_mainTexture", mainTexture);
                        }
                    }
                }
            }
        }

        {
            MeshRenderer[] meshRenderer = this.gameObject.transform.GetComponentsInChildren<MeshRenderer>();
            foreach (MeshRenderer item in meshRenderer)
            {
                if (null == item)
                {
                    continue;
                }

                Material old_mat = item.sharedMaterial;

                if (null != old_mat)
                {
                    oldMaterials.Add(item.GetInstanceID().ToString(), old_mat);
                }

                if (null != old_mat)
                {
                    Material mat = null;
                    if (!sharedMat.TryGetValue(old_mat.name, out mat))
                    {
                        mat = HKShaderManager.GetInstance().LoadMaterialByShaderType(_type);
                    }

                    if (null != mat)
                    {
                        item.sharedMaterial = mat;

                        // 普通高光不需要原有贴图
                        if (_type != HKShaderDefine.HKShaderType.ST_BASE)
                        {
                            Texture mainTexture = old_mat.mainTexture;
                            if (null != mainTexture)
                            {
                                mat.SetTexture("_mainTexture", mainTexture);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Only renderers found now get their material back.
    /// </summary>
    public void Resume()
    {
        SkinnedMeshRenderer[] smr = this.gameObject.transform.GetComponentsInChildren<SkinnedMeshRenderer>();
        foreach (SkinnedMeshRenderer item in smr)
        {
            if (null == item)
            {
                continue;
            }

            // 还原材质
            Material oldMat = null;
            // Renderers added after Execute have no recorded entry and
            // keep their current material.
            if (oldMaterials.TryGetValue(item.GetInstanceID().ToString(), out oldMat))
            {
                item.sharedMaterial = oldMat;
            }
        }

        {
            MeshRenderer[] meshRenderer = this.gameObject.transform.GetComponentsInChildren<MeshRenderer>();
            foreach (MeshRenderer item in meshRenderer)
            {
                if (null == item)
                {
                    continue;
                }

                Material oldMat = null;
                if (oldMaterials.TryGetValue(item.GetInstanceID().ToString(), out oldMat))
                {
                    item.sharedMaterial = oldMat;
                }
            }
            
            // Clearing after both loops drops every entry, including those whose renderer was not
            // found. The next Execute therefore starts empty, and its Add calls cannot meet an
            // existing key.
            oldMaterials.Clear();
        }
    }

    /// <summary>
    /// This runs on any removal, including the timed Destroy from Execute. The count check restores
    /// only while a swap is recorded.
    /// </summary>
    void OnDestroy()
    {
        if (null != oldMaterials && oldMaterials.Count > 0)
        {
            Resume();
        }
    }
}
