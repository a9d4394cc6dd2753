/*
 * Unity component holding one inspector-editable distance value, defaulting to 10.
 */
using UnityEngine;

public class HKModelChangeActivte : MonoBehaviour
{
    public float distance = 10f;
}
