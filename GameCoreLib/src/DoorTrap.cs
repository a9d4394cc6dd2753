/*
 * Shrinks a wall's particle effects and then removes the wall once the trap is stopped. Init
 * records each particle system's start size and moves the object onto the HKFxWall layer. StopTrap
 * marks the wall as closing and disables its collider. It then starts iTween value tweens from 1
 * to 0 over SpendTime. iTween calls UpdateValue and finish by method name on this gameObject, so
 * renaming either method breaks the shrink or the final Destroy.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class DoorTrap : HKTrapBase
{
    public float SpendTime = 0;
    public Animator root;
    public ParticleSystem[] particleSystems;
    public List<float> StarInfo;
    public List<float> InfoNode;
    float lasTime;
    bool isClosing;
    static float lastMoveTime;
    public override void Init(TrapConfig _config)
    {
        base.Init(_config);

        foreach (ParticleSystem particleSystem in particleSystems)
        {
            // One entry per particle system, in array order. Later, StarInfo.Count decides how
            // many tweens StopTrap starts.
            StarInfo.Add(particleSystem.startSize);
            InfoNode.Add(particleSystem.startSize / SpendTime);
        }
        gameObject.layer = LayerMask.NameToLayer("HKFxWall");
        HKHeroL tHero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        if (tHero == null)
        {
            return;
        }
    }
    public override void StopTrap()
    {
        HKDebug.Log("墙被关闭", ColorType.GREEN);
        isClosing = true;
        // With the collider off, nothing can touch the wall while it shrinks.
        if (gameObject.GetComponent<Collider>() != null)
        {
            gameObject.GetComponent<Collider>().enabled = false;
        }
        for (int i = 0; i < StarInfo.Count; i++)
        {
            float _size = StarInfo[i]; 
            // The tween value goes from 1 down to 0 with cubic in-out easing.
            iTween.ValueTo(gameObject, iTween.Hash("from",1, "to", 0,
                "time", SpendTime, "easetype", iTween.EaseType.easeInOutCubic,
                "onupdate", "UpdateValue",
                "oncompletetarget", gameObject, "oncomplete", "finish"));
        }
        base.StopTrap();
    }
    public void UpdateValue(float _value)
    {
        foreach (ParticleSystem particleSystem in particleSystems)
        {
            particleSystem.startSize *= _value;
        }
    }

    public void finish()
    {
        Destroy(gameObject);
    }
    
}
