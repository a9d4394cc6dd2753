using UnityEngine;

/// <summary>
/// Spins its object: rotateVect3 is the rotation in degrees per second around each axis.
/// </summary>
public class HKRotateThis : MonoBehaviour
{
    public Vector3 rotateVect3 = Vector3.zero;

    void Update()
    {
        transform.Rotate(rotateVect3 * Time.deltaTime);
    }
}
