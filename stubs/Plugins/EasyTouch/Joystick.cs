// Stand-in for the on-screen joystick the fight window holds: input is idle, so the stick stays centred; it keeps its brightness.
using UnityEngine;

public partial class Joystick : MonoBehaviour
{
    public delegate void JoystickEventHandler(Joystick joystick);

    /// <summary>How far the stick is pushed, each axis -1..1.</summary>
    public Vector2 delta { get; private set; }

    public float alpha { get; private set; }

    public void OnOpen()
    {
        Reset();
    }

    public void Lighting(float alpha)
    {
        this.alpha = Mathf.Clamp01(alpha);
    }

    public void Reset()
    {
        delta = Vector2.zero;
    }
}
