// Stand-in for the UnityGems state machine: a float animator parameter that moves to its value over a damping time.
public partial class FloatDamping
{
    public float value;

    /// <summary>Seconds the animator parameter takes to reach value; 0 sets it at once.</summary>
    public float damping;
}
