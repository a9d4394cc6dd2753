#region Class: HKSpell_5901  喝水
/**
   * Summary: 
   * HKSpell_5901 原英雄所使用的技能，需继承自 HKSpellDataL 
   */
public class HKSpell_5901 : HKSpellDataL
{
    public HKSpell_5901(table_skill _data, HKSpriteL _owner) : base(_data, _owner) { }

    public HKSpell_5901(table_skill _data, HKSpriteL _owner, string scriptName) : base(_data, _owner, scriptName) { }

    #region Function: void AttackKeyFrame() 攻击关键帧
    public override void AttackKeyFrame()
    {
        // The base keyframe logic runs first, then the owner is hidden by switching off its mesh
        // rendering.
        base.AttackKeyFrame();
        if (null != owner)
        {
            owner.ShowOrHideByMeshRender(false);

            // One second later the owner sprite is removed from the sprite manager by its LocalId;
            // owner is read when the timer fires, not when it is set.
            vp_Timer.In(1.0f,
                   delegate ()
                   {
                       HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().RemoveSpriteById(owner.LocalId);
                   });
        }
    } 
    #endregion

}
#endregion
