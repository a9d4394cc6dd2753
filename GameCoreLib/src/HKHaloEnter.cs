/*
 * Tracks which sprites are inside a trigger volume, keyed by LocalId, and calls the enter and exit
 * callbacks when that set changes. SetHaloRange sizes the volume and stores the callbacks. Until
 * it runs, entries are still recorded but no callback is invoked. GetEnterSprites exposes the
 * current set to callers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HKHaloEnter : MonoBehaviour
{
    /// <summary>
    /// Keying by LocalId means a sprite that enters again, or enters through several colliders, is
    /// recorded and reported only once until it exits.
    /// </summary>
    readonly Dictionary<string, HKSpriteL> enterSprites = new Dictionary<string, HKSpriteL>();

    private Action<HKSpriteL> enterEvent;
    private Action<HKSpriteL> exitEvent;

    void Start()
    {
        enterSprites.Clear();
    }

    void Update()
    {

    }

    /// <summary>
    /// 量产型光环
    /// </summary>
    /// <param name="other"></param>
    public void OnTriggerEnter(Collider other)
    {
        HKSpriteL spriteL = other.gameObject.GetComponent<HKSpriteL>();
        if (null != spriteL)
        {
            // Sprites with no LocalId are never tracked, so they raise neither callback.
            if (string.IsNullOrEmpty(spriteL.LocalId))
            {
                return;
            }

            if (!enterSprites.ContainsKey(spriteL.LocalId))
            {
                enterSprites.Add(spriteL.LocalId, spriteL);
                HKDebug.Log("加入了精灵 = " + spriteL.HKTransform.gameObject.name, "g", "HKDEBUG");
                if (null != enterEvent)
                {
                    enterEvent(spriteL);
                }
            }
        }
    }

    public void OnTriggerExit(Collider other)
    {
        HKSpriteL spriteL = other.gameObject.GetComponent<HKSpriteL>();
        if (null != spriteL)
        {
            if (string.IsNullOrEmpty(spriteL.LocalId))
            {
                return;
            }

            // An exit is reported only for a sprite recorded on entry, so unmatched exits do
            // nothing.
            if (enterSprites.ContainsKey(spriteL.LocalId))
            {
                enterSprites.Remove(spriteL.LocalId);
                HKDebug.Log("离开了精灵 = " + spriteL.HKTransform.gameObject.name, "g", "HKDEBUG");
                if (null != exitEvent)
                {
                    exitEvent(spriteL);
                }
            }
        }
    }

    public void OnTriggerStay(Collider other)
    {

    }

    /// <summary>
    /// Returns the live dictionary rather than a copy, so removing an entry here means that
    /// sprite's later exit is not reported.
    /// </summary>
    public Dictionary<string, HKSpriteL> GetEnterSprites()
    {
        return this.enterSprites;
    }

    public void SetHaloRange(float _radiusX,float _raduiusZ,Action<HKSpriteL> _enterEvent,Action<HKSpriteL> _exitEvent)
    {
        // The Y scale is kept. The radii become the local X and Z scale directly, so the size in
        // the world also depends on the collider's base shape.
        this.gameObject.transform.localScale = new Vector3(_radiusX,this.gameObject.transform.localScale.y,_raduiusZ);
        this.enterEvent = _enterEvent;
        this.exitEvent = _exitEvent;
    }
}
