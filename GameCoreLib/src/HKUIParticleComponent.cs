/*
 * Shows one UI particle effect on top of the native-model host, either spawned from a path through
 * the effect manager or supplied as an existing object. Both ShowEffect overloads re-run Init so
 * renderers are collected again. When no clipper is found above this object, they add one to a
 * soft-clipped panel or otherwise change the effect's shader.
 */
using GameCoreLib;
using UnityEngine;

[XLua.Hotfix]
[RequireComponent(typeof(UISprite))]
public partial class HKUIParticleComponent : HKUINativeComponent
{
    [HideInInspector]
    public GameObject par = null;

    public void SetParent(Transform _parent)
    {
        transform.parent = _parent;
        transform.localPosition = Vector3.zero;
        transform.localScale = Vector3.one;
        // The new name matches the bindName used when effects are spawned in ShowEffect.
        name = "sprite-holder";
    }

    /// <summary>
    /// Sets up a 1×1, nearly invisible holder sprite at the given depth, which gives the widget a
    /// draw call whose sorting values LateUpdate copies.
    /// </summary>
    public void SetHolderSprite(int _depth)
    {
        var sprite = GetComponent<UISprite>();
        sprite.atlas = HKAtlasManager.GetAtlas(HKAtlasDefine.Atlas_Holder);
        sprite.spriteName = "holder";
        sprite.depth = _depth;
        sprite.width = 1;
        sprite.height = 1;
        sprite.alpha = 1.0f / 255;
    }

    public void ShowEffect(string effect_path, bool _isShow)
    {
        // An empty path or a hide request despawns the current effect and re-runs Init; the holder
        // object itself stays active.
        if (string.IsNullOrEmpty(effect_path)
                || !_isShow)
        {
            if (par != null)
            {
                HKEffectManager.GetInstance().SafeDespawnEffect(par);
            }
            par = null;

            Init();
            return;
        }

        // With no effect tracked yet, an existing first child is adopted and then checked against
        // the path below.
        if (par == null && this.transform.childCount > 0)
        {
            par = transform.GetChild(0).gameObject;
        }

        if (par != null && par.name != effect_path)
        {
            HKEffectManager.GetInstance().SafeDespawnEffect(par);
            par = null;
        }

        if (par == null)
        {
            var effectBase = new HKEffectDataBase();
            effectBase.path = effect_path;
            effectBase.effectBindPosType = EffectBindPosType.BindName;
            effectBase.bindName = "sprite-holder";
            effectBase.isUIEffect = true;

            par = HKEffectManager.GetInstance().HKExecuteEffect(effectBase, gameObject);
            if (par != null)
            {
                par.name = effect_path;
                // Registered as an effect model without a dispose callback, so later target
                // replacement does not despawn it through the callback.
                SetNativeModel(par, NativeModelType.EffectModel);
            }

        }

        if (par == null)
        {
            return;
        }

        par.transform.parent = this.transform;
        par.transform.localPosition = Vector3.zero;
        par.transform.localScale = Vector3.one;

        // Since _isShow is always true at this point, this activates the holder.
        gameObject.SetActive(_isShow);
        Init();

        var clipper = NGUITools.FindInParents<HKParticleSystemClipper>(gameObject);
        if (null == clipper)
        {
            //找到panel节点
            var panel = NGUITools.FindInParents<UIPanel>(this.gameObject);
            //如果找到并且节点裁切类型为软裁切
            if (null != panel && panel.clipping == UIDrawCall.Clipping.SoftClip)
            {
                panel.gameObject.AddComponent<HKParticleSystemClipper>();
            }
            else
            {
                HKEffectManager.GetInstance().ChangeShader(par);
            }
        }
    }

    /// <summary>
    /// Hiding deactivates only targetGo; the holder keeps its current active state.
    /// </summary>
    public void ShowEffect(GameObject targetGo, bool _isShow)
    {
        if (targetGo == null) return;

        if (!_isShow)
        {
            targetGo.SetActive(false);
            return;
        }

        targetGo.SetActive(true);
        gameObject.SetActive(_isShow);
        Init();

        var clipper = NGUITools.FindInParents<HKParticleSystemClipper>(gameObject);
        if (null == clipper)
        {
            //找到panel节点
            var panel = NGUITools.FindInParents<UIPanel>(this.gameObject);
            //如果找到并且节点裁切类型为软裁切
            if (null != panel && panel.clipping == UIDrawCall.Clipping.SoftClip)
            {
                panel.gameObject.AddComponent<HKParticleSystemClipper>();
            }
            else
            {
                HKEffectManager.GetInstance().ChangeShader(targetGo);
            }
        }
    }
}
