using UnityEngine;

/// <summary>
/// The game's base behaviour; callers use it for the engine's object calls (MonoObject.Destroy).
/// </summary>
public class MonoObject : MonoBehaviour
{
}
