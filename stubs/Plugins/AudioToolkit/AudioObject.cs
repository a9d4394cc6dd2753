// Stand-in for the ClockStone Audio Toolkit: one playing sound. Nothing is heard; it keeps its state until stopped.
public partial class AudioObject
{
    internal AudioObject(string audioID, float volume, bool loop, bool isMusic)
    {
        this.audioID = audioID;
        this.volume = volume;
        this.loop = loop;
        this.isMusic = isMusic;
        subItem = new AudioSubItem(audioID);
    }

    public string audioID { get; private set; }

    public float volume { get; set; }

    public bool loop { get; private set; }

    internal bool isMusic { get; private set; }

    /// <summary>The sound entry being played; null once the object is stopped.</summary>
    public AudioSubItem subItem { get; private set; }

    public bool IsPlaying()
    {
        return subItem != null;
    }

    public void Stop()
    {
        if (subItem == null)
        {
            return;
        }
        subItem = null;
        AudioController.Forget(this);
    }
}

public partial class AudioSubItem
{
    internal AudioSubItem(string clipName)
    {
        this.clipName = clipName;
    }

    public string clipName { get; private set; }
}
