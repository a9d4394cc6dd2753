/*
 * On key frames 1 and 3 of each cast, the owner's animator is paused for 0.05 s instead of running
 * the base key-frame attack. All other key frames go to the base class.
 */
using UnityEngine;

public class HKSpell_1014 : HKPlayerSpell
{
    int keyFrameIndex;

    public HKSpell_1014(table_skill _data, HKSpriteL _owner) : base(_data, _owner){}

    public HKSpell_1014(table_skill _data, HKSpriteL _owner, string scriptName) : base(_data, _owner, scriptName) { }

    public override void SpellStart()
    {
        base.SpellStart();
        keyFrameIndex = 0;
    }

    public override void AttackKeyFrame(){
        keyFrameIndex++;
        if (keyFrameIndex == 1 || keyFrameIndex == 3)
        {
            if (null != this.owner 
                && null != this.owner.HKAnimator)
            {
                owner.HKAnimator.speed = 0;
                // vp_Timer sets the speed back to 1 after the delay, overwriting any speed set in
                // the meantime.
                vp_Timer.In(0.05f, () =>
                {
                    this.owner.HKAnimator.speed = 1;
                });
            }
        }
        else
        {
            base.AttackKeyFrame();
        }
    }
}
