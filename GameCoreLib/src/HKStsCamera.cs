/*
 * Defines a component, also run in edit mode, whose Start and Update do nothing.
 */
using UnityEngine;

[NoToLua]
[ExecuteInEditMode]
public class HKStsCamera : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}
}
