/*
 * Passes each object that enters this trigger carrying an HKSpriteL to the spell when the spell is
 * HKSpell_1042; all other objects are ignored.
 */
using UnityEngine;

public class HKLuanbingCollider : MonoBehaviour {
    public HKSpellDataL spelldataL;
    

	void OnTriggerEnter(Collider _other)
	{
		HKSpriteL _sprite = _other.GetComponent<HKSpriteL> ();
		if (_sprite == null)
			return;
		if (spelldataL is HKSpell_1042) {
            ((HKSpell_1042)spelldataL).SpriteEnterEffectTrigger(_sprite);
		}
	}
}
