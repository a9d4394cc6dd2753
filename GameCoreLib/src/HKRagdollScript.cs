using UnityEngine;

public class HKRagdollScript : MonoBehaviour
{

	void SetKinematic(bool newValue)
	{
		Rigidbody[] bodies = GetComponentsInChildren<Rigidbody>();
		foreach (Rigidbody rb in bodies)
		{
			rb.isKinematic = newValue;
		}
	}

	// Use this for initialization
	void Start()
	{
		// Bodies start kinematic so the Animator drives the bones.
		SetKinematic(true);
	}

	// Update is called once per frame
	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Space))
		{
			SetKinematic(false);
			// Disabling the Animator stops it from overriding the bone poses now driven by
			// physics.
			GetComponent<Animator>().enabled = false;
		}
	}
}
