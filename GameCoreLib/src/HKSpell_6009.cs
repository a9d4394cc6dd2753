/*
 * When the spell starts, spawns a ring effect on the owner, moves it to the owner's child named
 * "1", and despawns it after 0.8 seconds.
 */
using UnityEngine;

public class HKSpell_6009 : HKSpellDataL
{
    private GameObject bindAttackGo;

    public HKSpell_6009(table_skill _data, HKSpriteL _owner)
        : base(_data, _owner)
    {
    }

    public override void SpellStart()
    {
        base.SpellStart();
        bindAttackGo = HKFindTools.FindChildByName(Owner.HKTransform, "1");
        HKEffectDataBase effectData = new HKEffectDataBase();
        effectData.path = "FX/CH/COM/FX_CH_Com_Target_Yuan";
        effectData.IsRelativelyCoordinate = true;
        effectData.relativelybindLocalAngle = true;
        GameObject effect = HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(effectData, Owner.gameObject);
        // Stretches x and z sevenfold and leaves y unchanged.
        effect.transform.localScale = new Vector3(7f, 1f, 7f);
        // Runs after spawning, so it overrides the position the manager gave relative to Owner.
        effect.transform.position = bindAttackGo.transform.position;
        // The lambda captures this cast's own effect, and no handle is kept, so the timer cannot
        // be cancelled.
        vp_Timer.In(0.8f, new vp_Timer.Callback(() => {
            HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().SafeDespawnEffect(effect);
        }), (vp_Timer.Handle)null);
    }
}
