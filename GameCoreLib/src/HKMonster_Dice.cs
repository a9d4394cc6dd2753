/*
 * A dice object that rolls when struck. SpriteInjured, when the dice is idle, plays the hit sound,
 * effect and shake, starts the fly animation and a sound, and sets the animator's dice integer to
 * 0. Every hit while dice is 0 restarts a one-second timer. Update, once a full second passes
 * without a new hit, sets dice to the map's next number. If numbers still remain, it tells the
 * manager the dice has stopped.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class HKMonster_Dice : HKMonster_Door
{
    float LastAttackTime;


    public override void Init(HKSpriteData _spriteData, string _localId)
    {
        data = _spriteData;
        localId = _localId;

        if (null == animator)
        {
            animator = GetComponent<Animator>();
        }
        if (actionPlayAction == null)
        {
            actionPlayAction = new HKPlayAction(animator);
        }

        power = HKSpriteDefine.HKSpritePower.Enemy;

        BirthEffect();
    }


    public override void SpriteInjured(HKAttackParams _attackParams)
    {
        if (IsIdle())
        {
            InjuredSound(_attackParams);
            InjuredEffect(_attackParams);
            InjuredShakScreen(_attackParams);

            animator.Play("fly");
            animator.SetInteger("dice", 0);
            HKAudio.Play("Sound_CastSpell_at_5040_fly");
        }

        // Hits during a roll push the result back: a hit at 10.5 s means the result is set only
        // after 11.5 s.
        if (null != animator && animator.GetInteger("dice") == 0)
        {
            LastAttackTime = Time.time;
        }
    }

    public override void Update()
    {
        base.Update();
        if (null != animator 
            && animator.GetInteger("dice") == 0 
            && Time.time - LastAttackTime > 1 /* 表演这个结果一秒钟 */)
        {
            // A nonzero next number takes dice off 0, so this block runs once per throw.
            animator.SetInteger("dice", HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map.NextNumber);
            if (HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map.RemainingNumber > 0)
                HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().DiceStop();
        }
    }
}
