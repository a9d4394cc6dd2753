/*
 * Bullet subclass that hands each lifecycle step (Execute, BulletFlyUpdate, BulletCollider,
 * BulletFlyEnd) to an HKHotFixItem built from a script name. Each step is called by method name
 * and parameter types, then writes a debug log. Only the script-name constructor calls Init. With
 * the other constructor, Init must run before any override, or childFixItem is still null when it
 * is used.
 */
using System;
using UnityEngine;

public class HKBulletDataL : HKBulletL
{
	public HKBulletDataL(table_bullet _data, HKSpellBaseDataL _bulletOwnerSpellDataL, HKSpriteL _owner = null) : base(_data,_bulletOwnerSpellDataL,_owner)
	{
	}

	public HKBulletDataL(table_bullet _data, HKSpellBaseDataL _bulletOwnerSpellDataL,string scriptName, HKSpriteL _owner = null) : base(_data, _bulletOwnerSpellDataL, _owner)
	{
		Init(scriptName);
	}

	public HKHotFixItem childFixItem;

    /// <summary>
    /// Creates the item only once, so later calls with a different script name have no effect.
    /// </summary>
    public void Init(string scriptName)
	{
		if (childFixItem == null)
		{
			childFixItem = new HKHotFixItem(scriptName, typeof(HKBulletDataL), this);
		}
	}


	public override void Execute(AttackParamsBullet _attackParamsBullet)
	{
		// The Type array picks the target method by signature, so it must match the object array
		// in order and count.
		childFixItem.ExecuteMethodWithParams("Execute", new Type[] { typeof(AttackParamsBullet) }, new object[] { _attackParamsBullet } );
		HKDebug.Log("L# HKBulletDataL Execute 被执行", "g", "HKDEBUG");
	}



	public override void BulletFlyUpdate()
	{
		childFixItem.ExecuteMethod("BulletFlyUpdate");
		HKDebug.Log("L# HKBulletDataL BulletFlyUpdate 被执行", "g", "HKDEBUG");
	}

	public override void BulletCollider(HKSpriteL _targetSprite, int _targetIndex)
	{
		childFixItem.ExecuteMethodWithParams("BulletCollider", new Type[] { typeof(HKSpriteL), typeof(int)}, new object[] { _targetSprite, _targetIndex });
		HKDebug.Log("L# HKBulletDataL BulletCollider 被执行", "g", "HKDEBUG");
	}

	public override void BulletFlyEnd(GameObject _bulletObject)
	{
		childFixItem.ExecuteMethodWithParams("BulletFlyEnd", new Type[] { typeof(GameObject) }, new object[] { _bulletObject });
		HKDebug.Log("L# HKBulletDataL BulletCollider 被执行", "g", "HKDEBUG");
	}

}
