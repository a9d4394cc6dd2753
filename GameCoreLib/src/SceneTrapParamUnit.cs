/*
 * Bundles one step's audio, animation and effect settings, each starting non-null.
 */
using System;

/// <summary>
/// 场景机关的一步表现：音效、动画、特效（HKSceneTrapBase.PlayUnit）
/// </summary>
[Serializable]
public class SceneTrapParamUnit
{
    public AudioUnit mAudioUnit = new AudioUnit();
    public AnimationUnit mAnimationUnit = new AnimationUnit();
    public EffectUnit mEffectUnit = new EffectUnit();
}
