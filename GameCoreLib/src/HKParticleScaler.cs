/*
 * Rescales start speed, start size and gravity modifier of all child particle systems so they
 * match ScaleFactor.
 */
using UnityEngine;

public class HKParticleScaler : MonoBehaviour
{
	public float ScaleFactor;

	private float oldScale = 1f;
	private void Start()
	{
	}

	public void ScaleShurikenSystems()
	{
		if (oldScale == ScaleFactor)
		{
			return;
		}

		// Only the change since the last applied scale is used. With oldScale 2 and ScaleFactor 3,
		// deltaScale is 1.5, which turns values already at 2x into 3x.
		float deltaScale = ScaleFactor / oldScale;

		ParticleSystem[] systems = GetComponentsInChildren<ParticleSystem>();
		foreach (ParticleSystem system in systems)
		{
			system.startSpeed *= deltaScale;
			system.startSize *= deltaScale;
			system.gravityModifier *= deltaScale;
		}

		oldScale = ScaleFactor;
	}
}
