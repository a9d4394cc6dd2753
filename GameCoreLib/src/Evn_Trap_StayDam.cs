/*
 * Damages a player inside the trigger by a fraction of the player's maximum HP. Attack plays the
 * effect and opens an attack window. The next OnTriggerStay with a living player then deals one
 * hit and closes the window. If isLoopDam is set, staying colliders reopen the window once
 * DamSpanTime has passed since the last hit. With EnterAttack set, a player entering the trigger
 * makes the Animator play "Attack".
 */
using UnityEngine;

public class Evn_Trap_StayDam : MonoBehaviour {
    /// <summary>
    /// Seconds between repeated hits, used only when isLoopDam is true.
    /// </summary>
    public float DamSpanTime = 0.5f;
    /// <summary>
    /// Fraction of maximum HP per hit. For example, hp_max 1000 with 0.3 gives damNum 300, because
    /// the cast truncates toward zero.
    /// </summary>
    public float DamRadio = 0.3f;
    public bool isLoopDam = false;
    public bool EnterAttack = false;
    public string AudioStr;
    public string EffectStr=string.Empty;
    public Vector3 EffectOffset = Vector3.zero;
    /// <summary>
    /// Opened by Attack or by the loop timer. Closed by a hit or by StopAttack.
    /// </summary>
    bool isCanAttack = false;
    float LastAttackTime = 0;
    public bool isHitDown = false;

    void OnTriggerEnter(Collider _collider) 
    {
        if (!EnterAttack)
        {
            return;
        }
        HKPlayerL tPlayer = _collider.gameObject.GetComponent<HKPlayerL>();
        if (tPlayer != null)
        {
            Animator tAniamtor = GetComponent<Animator>();
            if (tAniamtor != null)
            {
                tAniamtor.Play("Attack");
            }
        }
    }

    void OnTriggerStay(Collider _collider) 
    {
        if (isCanAttack)
        {

            HKPlayerL tPlayer = _collider.gameObject.GetComponent<HKPlayerL>();
            if (tPlayer != null)
            {
                //has die
                if (tPlayer.Data.HP <= 0)
                {
                    // A dead player is skipped without closing the window, so another collider in
                    // the trigger can still take the hit.
                    return;
                }
                // The window closes before the hit is built, so each window deals one hit even
                // when several players stay inside.
                isCanAttack = false;
                LastAttackTime = Time.time;
                HKAttackParams _data = new HKAttackParams();
                _data.source = null;
                _data.target = tPlayer;
                _data.spellL = null;
                // Knocks the player back opposite to the way the trap faces.
                _data.hitDirection = -transform.forward;
                _data.hitBackSpeed = 0;
                _data.hitBackDuration = 0;
                _data.shakeScreenParams = new Vector4(0, 0, 0, 0);
                _data.actionName = "STATE_INJURED.hit_01";
                _data.dam = new HKDamage.DamHandle() { damNum = (int)(tPlayer.Data.hp_max * DamRadio) };
                _data.spellHitInfo = new HitForceInfo() { hitDownForce = 10, hitForce = 10, hitBackForce = 10 };
                var data = _data;
                if (isHitDown)
                {
                    data.actionName = "STATE_INJURED.hitdown";
                }
                data.target.SpriteInjured(data);

            }
        }
        else 
        {
            // Any staying collider can reopen the window, not only a player. For example, after a
            // hit at time 10.0 with DamSpanTime 0.5, the first stay call after 10.5 reopens it.
            if (isLoopDam && Time.time - LastAttackTime > DamSpanTime)
            {
                isCanAttack = true;
            }
        }
    }

    public void PlayEffect() 
    {
        HKEffectDataBase _effectData = new HKEffectDataBase()
        {
            path = "FX/EVN/COM/" + EffectStr,
            effectBindPosType = EffectBindPosType.None,
            IsRelativelyCoordinate = false,
            bindOffset = EffectOffset
        };
        HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(_effectData, this.gameObject);
    }

    public void Attack() 
    {
        PlayEffect();
        isCanAttack = true;
    }

    public void PlayAudio() 
    {
        if (!string.IsNullOrEmpty(AudioStr))
        {
            HKAudio.Play(AudioStr, 0.5f);
        }
    }

    public void StopAttack() 
    {
        isCanAttack = false;
    }

}
