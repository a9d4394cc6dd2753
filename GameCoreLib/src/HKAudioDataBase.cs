using System;

/// <summary>
/// A sound to play: its name, its volume and how many seconds after the cue it plays.
/// </summary>
[Serializable]
public class HKAudioDataBase
{
    public string name;
    public float vol = 1f;
    public float delay;
}
