/*
 * Applies timed material effects to objects. LoadMaterialByShaderType caches one material per
 * effect type. ChangeGameobjectShader puts an HKChangeSpriteShader on the object and runs the
 * effect. ResumeDefaultShader restores the original materials and removes the component. The
 * sprite overloads just forward the sprite's GameObject.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 切换物体身上的着色器效果（受击闪白、边缘光、高亮、溶解、吸魂），到时或调用Resume时还原原材质。
/// 切换由物体上的HKChangeSpriteShader完成。
/// </summary>
public class HKShaderManager : HKSingletonMonoBehaviour<HKShaderManager>
{
    /// <summary>
    /// 每种效果一份材质，切换过的物体共用
    /// </summary>
    private readonly Dictionary<HKShaderDefine.HKShaderType, Material> materials = new Dictionary<HKShaderDefine.HKShaderType, Material>();

    /// <summary>
    /// 效果的材质：资源里以效果名命名的材质（The asset name is guessed from the type name.）
    /// </summary>
    public Material LoadMaterialByShaderType(HKShaderDefine.HKShaderType _type)
    {
        Material mat;
        // A cached entry whose material was destroyed compares equal to null and is loaded again.
        if (!materials.TryGetValue(_type, out mat) || null == mat)
        {
            mat = HKResLoad.GetInstance().Load(_type.ToString()) as Material;
            if (null != mat)
            {
                // Only successful loads are cached, so a failed load is retried on the next call.
                materials[_type] = mat;
            }
        }
        return mat;
    }

    /// <summary>
    /// 切换物体的着色器效果。_duration为-1时一直保持，否则到时还原，之后调用_finish。
    /// ST_BASE就是还原原材质。
    /// </summary>
    public void ChangeGameobjectShader(GameObject _go, HKShaderDefine.HKShaderType _type, float _duration = -1f, Action _finish = null)
    {
        if (null == _go)
        {
            return;
        }
        if (_type == HKShaderDefine.HKShaderType.ST_BASE)
        {
            ResumeDefaultShader(_go);
            return;
        }
        HKChangeSpriteShader changeShader = _go.GetComponent<HKChangeSpriteShader>();
        if (null == changeShader)
        {
            changeShader = _go.AddComponent<HKChangeSpriteShader>();
        }
        else
        {
            // 先还原，否则正在显示的效果材质会被当成原材质记下
            changeShader.Resume();
        }
        changeShader.Execute(_type, _duration);
        // The finish callback is scheduled separately with vp_Timer after _duration seconds; an
        // endless effect never schedules it.
        if (null != _finish && _duration != -1f)
        {
            vp_Timer.In(_duration, delegate () { _finish(); });
        }
    }

    public void ChangeSpriteShader(HKSpriteL _spriteL, HKShaderDefine.HKShaderType _type, float _duration = -1f)
    {
        if (null == _spriteL)
        {
            return;
        }
        ChangeGameobjectShader(_spriteL.gameObject, _type, _duration);
    }

    /// <summary>
    /// 还原物体原来的材质
    /// </summary>
    public void ResumeDefaultShader(GameObject _go)
    {
        if (null == _go)
        {
            return;
        }
        HKChangeSpriteShader changeShader = _go.GetComponent<HKChangeSpriteShader>();
        if (null != changeShader)
        {
            changeShader.Resume();
            // Removing the component after restoring means the next change starts from a fresh one
            // that records the current materials.
            Destroy(changeShader);
        }
    }

    public void ResumeDefaultShader(HKSpriteL _spriteL)
    {
        if (null == _spriteL)
        {
            return;
        }
        ResumeDefaultShader(_spriteL.gameObject);
    }
}
