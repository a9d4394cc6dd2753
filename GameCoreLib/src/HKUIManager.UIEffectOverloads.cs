using UnityEngine;

public partial class HKUIManager
{
    /// <summary>
    /// Plays (playing true) or stops a UI particle effect, forwards.
    /// </summary>
    public void PlayUIEffect(ParticleSystem _particleSystem, bool playing)
    {
        PlayUIEffect(_particleSystem, playing, false);
    }

    /// <summary>
    /// Plays a UI particle effect.
    /// </summary>
    public void PlayUIEffect(ParticleSystem _particleSystem)
    {
        PlayUIEffect(_particleSystem, true, false);
    }
}
