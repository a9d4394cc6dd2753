/*
 * Singleton that keeps a direction arrow on the hero: the arrow is loaded on first use, each frame
 * it moves to the hero and either faces the chosen target or copies the hero's rotation, and
 * SetTarget turns it toward a new target over 0.5 seconds before locking on.
 */
using UnityEngine;
using DG.Tweening;

public class HKHeroDirection : HKSingletonMonoBehaviour<HKHeroDirection> {
    GameObject directionFx;
    Transform target;

    public void SwithHeroDirArrow(bool _on)
    {
        if (null == directionFx)
        {
            // Loaded only while the field is null, so a failed load is tried again on the next
            // call.
            directionFx = HKResLoad.GetInstance().Load("FX_Com_Move_Direction", true, AssetBundleType.Prefab, "FX/CH/COM", false) as GameObject;
            if (null != directionFx && null != HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero)
            {
                directionFx.transform.eulerAngles = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.transform.eulerAngles;
            }
        }                               

        if (null != directionFx)
        {
            directionFx.SetActive(_on);
        }
    }

    void Update()
    {
        if (null != directionFx && null != HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero)
        {
            directionFx.transform.position =  HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.HKTransform.position;
        }

        if (null != directionFx)
        {
            if (null != target)
            {
                directionFx.transform.LookAt(target);
            }
            else if (null != HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero)
            {
                directionFx.transform.localEulerAngles = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.HKTransform.localEulerAngles;
            }
        }        
    }

    public void SetTarget(Transform _target)
    {
        if (null != _target && null != directionFx)
        {
            // target changes only when the tween completes; a null target or a missing arrow makes
            // this call do nothing.
            directionFx.transform.DOLookAt(_target.position, 0.5f).OnComplete(() => { target = _target; });            
        }
    }
}
