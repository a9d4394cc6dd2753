#region Class: HKSpell_5902  撒尿
/**
   * Summary: 
   * HKSpell_5902 原英雄所使用的技能，需继承自 HKSpellDataL 
   */
public class HKSpell_5902 : HKSpellDataL
{
    public HKSpell_5902(table_skill _data, HKSpriteL _owner) : base(_data, _owner) { }

    public HKSpell_5902(table_skill _data, HKSpriteL _owner, string scriptName) : base(_data, _owner, scriptName) { }

    #region Function: void AttackKeyFrame() 攻击关键帧
    public override void AttackKeyFrame()
    {
        base.AttackKeyFrame();
        if (null != owner)
        {
            // Hides the owner's mesh at once, then removes the owner sprite from the sprite
            // manager by LocalId one second later.
            owner.ShowOrHideByMeshRender(false);

            vp_Timer.In(1.0f,
                   delegate ()
                   {
                       HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().RemoveSpriteById(owner.LocalId);
                   });
        }
    }
    #endregion

    /// <summary>
    /// Always returns null, so this spell never picks a target on its own, whatever sprites are
    /// nearby.
    /// </summary>
    public override HKSpriteL AutoFindTarget()
    {
        return null;
    }
}
#endregion
