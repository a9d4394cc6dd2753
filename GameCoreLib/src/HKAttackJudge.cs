/*
 * Passes trigger contacts from an attack collider to its owner's current spell through
 * SpriteCollisionEvent, but only for certain pairings of owner and target power. Contacts are
 * ignored when the entering object has no HKSpriteL or the owner has no current spell data.
 */
using UnityEngine;

public class HKAttackJudge : MonoBehaviour
{
	public delegate void SpriteCollisionHandle(HKSpriteL _spriteL);
	
	[HideInInspector]
	public HKSpriteL owner;

	void OnTriggerEnter(Collider _other)
	{
	    if (null == _other || null == _other.gameObject)
        {
            return;
        }
        HKSpriteL spriteL = _other.GetComponent<HKSpriteL>();
		if (null != spriteL && owner.CurrentSpellDataL != null)
		{
		    // In a scuffle scene, two Scuffle sprites can hit each other but never the owner
		    // itself. The return skips the power checks below.
		    if (CommonTools.IsInScuffleScene() && owner.power == HKSpriteDefine.HKSpritePower.Scuffle &&
		        spriteL.power == owner.power && spriteL != owner)
            {
                owner.CurrentSpellDataL.SpriteCollisionEvent(spriteL);
                return;
            }
		    
		    //红方
		    if (owner.power == HKSpriteDefine.HKSpritePower.Self &&
		        spriteL.power == HKSpriteDefine.HKSpritePower.Friendly)
		    {
		        owner.CurrentSpellDataL.SpriteCollisionEvent(spriteL);
		    }

		    if (owner.power == HKSpriteDefine.HKSpritePower.Friendly &&
		        spriteL.power == HKSpriteDefine.HKSpritePower.Self)
		    {
		        owner.CurrentSpellDataL.SpriteCollisionEvent(spriteL);
		    }
		    // A Neutrality owner reports every target whatever its power, including its own owner.
		    if (owner.power == HKSpriteDefine.HKSpritePower.Neutrality)
		    {
		        owner.CurrentSpellDataL.SpriteCollisionEvent(spriteL);
		    }
        }
	}

	void OnTriggerExit(Collider _other)
	{

	}

}
