/*
 * Monster 4006 can switch between two spell setups. ShapeChange drops its action-linked spells,
 * learns spells 5013 and 5014 at level 1, sets the changed flag, plays a wing effect bound to the
 * sprite and runs the shape-change animation. ResetActionAndSpell restores the inspector-assigned
 * animator controller, clears free and action-linked spells, reinstalls the same two spell ids and
 * re-enables behaviour.
 */
using UnityEngine;
using XLua;


[Hotfix]
public class HKMonster_4006 : HKSpriteMonsterL
{
    public RuntimeAnimatorController RuntimeAnimatorController;

    bool hsChanged = false;
    public Vector3 FocusOffset;
    public float FocusStayTime;
    public float FocusFlyTime;
    public float FocusFlySpeed;

    public override void Birth()
    {
        base.Birth();
    }

    public override void BirthEnd()
    {
        base.BirthEnd();
    }

    public void SetNewSkill()
    {
        
    }

    public void ShapeChange()
    {
        // Clearing first keeps spells from the earlier form from staying linked to action names.
        installedWithActionNameHashSpells.Clear();
        LearnAndInstallByid(5013, 1);
        LearnAndInstallByid(5014, 1);

        hsChanged = true;

        HKEffectDataBase showHkeffect = new HKEffectDataBase();
        showHkeffect.path = "FX/EVN/COM/FX_CH_M004_Getwing";
        showHkeffect.IsRelativelyCoordinate = true;
        showHkeffect.relativelybindLocalAngle = true;
        HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(showHkeffect, HKTransform.gameObject);

        ActionPlayAction.PlayActionByName("STATE_OTHER.ShapeChange");
    }

    public void ResetActionAndSpell()
    {
        // The controller set in the inspector replaces whatever controller the animator runs now.
        animator.runtimeAnimatorController = RuntimeAnimatorController;
        freeSpells.Clear();
        installedWithActionNameHashSpells.Clear();
        InstallSpellDataById(5013);
        InstallSpellDataById(5014);
        Behavior.Enable = true;
    }

    public override void InjuredAction(HKAttackParams _attackParams)
    {
        // If the monster is attacking or otherwise busy, a hit gives no knockback or hit
        // animation, and the base injured action is not called.
        if (IsRunOrIdle() == true )
        {

            // Pushes the monster along the hit direction over 0.2 seconds before the hit animation
            // starts.
            HKToolsUtil.MoveByTime(HKTransform.gameObject, 0.2f, 5, _attackParams.hitDirection, true, null);
            ActionPlayAction.PlayActionByName("STATE_INJURED.hit_01");
        }
    }
}
