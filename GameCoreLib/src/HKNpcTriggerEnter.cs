/*
 * Sits on a child trigger of an NPC and forwards the hero's trigger enter and exit to the HKNpcL
 * on its parent; other colliders are ignored, and any exception is logged, not rethrown.
 */
using System;
using UnityEngine;

public class HKNpcTriggerEnter : MonoBehaviour
{
	void OnTriggerEnter(Collider other)
	{
		try
		{
			HKNpcL npc = this.transform.parent.gameObject.GetComponent<HKNpcL>();
			if (null == npc)
			{
				return;
			}

			if (other.gameObject.transform == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.transform)
			{
				npc.TriggerEnter();
			}
		}
		catch (Exception e)
		{
			Debug.Log(e.ToString());
		}
	}

	void OnTriggerExit(Collider other)
	{
		try
		{
			HKNpcL npc = this.transform.parent.gameObject.GetComponent<HKNpcL>();
			if (null == npc)
			{
				return;
			}

			if (other.gameObject.transform == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.transform)
			{
				npc.TriggerExit();
			}
		}
		catch (Exception e)
		{
			Debug.Log(e.ToString());
		}
	}
}
