/*
 * Serializable sound settings: vol starts at 1, delay at 0, and name empty rather than null.
 */
using System;

/// <summary>
/// 机关的音效：名字、音量、延迟；PlayWithVector3时在机关的位置播放
/// </summary>
[Serializable]
public class AudioUnit
{
    public string name = string.Empty;
    public float vol = 1f;
    public float delay;
    public bool PlayWithVector3;
}
