/*
 * Player skills use this class to hide their visual effects when cast by someone other than the
 * local hero, unless the player-skill-effect game setting is on.
 */
using UnityEngine;
using DG.Tweening;

public class HKPlayerSpell : HKSpellDataL
{
    public HKPlayerSpell(table_skill _data, HKSpriteL _owner) : base(_data, _owner)
	{
	}

    public HKPlayerSpell(table_skill _data, HKSpriteL _owner, string scriptName) : base(_data, _owner, scriptName)
    {

    }

    public override void StartEffectExecute()
    {
        if (!IsShowPlayerSkillEffect())
            return;

        base.StartEffectExecute();
    }

    protected bool IsShowPlayerSkillEffect() 
    {
        bool isOpenHideOtherPlayerSkillEffect = true;
        bool isNotSelfSpell = owner.LocalId != HKSingletonMonoBehaviour<HKSpriteManager>.Instance.Hero.LocalId && owner.LocalId != "-1";

        // Since the hide flag is fixed at true, this is false only for another player's cast. A
        // hero cast, or an owner with LocalId "-1", shows the effect.
        bool isShowSkillEffect = (isNotSelfSpell && isOpenHideOtherPlayerSkillEffect) ? false : true;
        return (isShowSkillEffect || HKCommondSetting.GameSetting_PlayerSkillEffect);
    }
}
