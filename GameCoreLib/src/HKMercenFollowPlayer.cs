/*
 * Keeps a mercenary near a player by re-checking their distance on a vp_Timer callback and
 * choosing each time between teleporting, running and idling.
 */
using UnityEngine;

public class HKMercenFollowPlayer : MonoBehaviour
{
    public HKPlayerL playerTarget;
    public HKMercenL mercenL;

    void Start()
    {
        // Falls back to the HKMercenL on the same object when none was assigned.
        if (null == mercenL)
        {
            mercenL = this.GetComponent<HKMercenL>();
        }
    }

    public void StartFollowTarget(HKPlayerL _target)
    {
        playerTarget = _target;
        
        if (null != playerTarget)
        {
            // The callback reads the fields on every tick, so a null player, mercenary or
            // transform only skips that tick; 0.05 is the interval passed to the timer.
            vp_Timer.In(0.0f, delegate (object arg)
                {
                    if (null == playerTarget
                        || null == playerTarget.HKTransform
                        || null == mercenL
                        || null == mercenL.HKTransform)
                    {
                        return;
                    }
                    float distance = Vector3.Distance(playerTarget.HKTransform.position, mercenL.HKTransform.position);
                    // Beyond 20 units the mercenary is moved to the first position returned near
                    // the player, lifted 0.3, shown with the birth effect and set running toward
                    // the player.
                    if (distance > 20.0f)
                    {
                        var positionList = HKFindTools.GetPosInRangeBySpriteMove(playerTarget.HKTransform.position, 5, 2, 1);
                        var target = positionList[0];
                        target.y += 0.3f;
                        mercenL.HKTransform.position = target;
                        var effect = new HKEffectDataBase {
                            path = "FX/CH/COM/FX_CH_Com_Birth",
                            IsRelativelyCoordinate = true
                        };
                        HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(effect, mercenL.gameObject);
                        mercenL.HKTransform.LookAt(playerTarget.HKTransform);
                        mercenL.Run();
                    }
                    else if (distance > 2.5f + (mercenL.modelRadius - 0.5f))
                    {
                        // The run threshold grows with model size: modelRadius 1.0 gives 2.5 + 0.5
                        // = 3.0 units and 0.5 gives 2.5; closer than that the mercenary idles.
                        mercenL.HKTransform.LookAt(playerTarget.HKTransform);
                        mercenL.Run();
                    }
                    else
                    {
                        mercenL.Idle();
                    }
                }, null, -1, 0.05f);
        }
    }
}
