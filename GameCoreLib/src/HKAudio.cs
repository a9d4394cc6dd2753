/// <summary>
/// Plays the game's sounds by name through the audio toolkit: one background music at a time,
/// sound effects and looping sounds.
/// </summary>
public static class HKAudio
{
    private static float effectVolume = 1f;

    /// <summary>
    /// Plays a sound effect once.
    /// </summary>
    public static AudioObject Play(string _name, float _volume = 1f)
    {
        if (string.IsNullOrEmpty(_name))
        {
            return null;
        }
        return AudioController.Play(_name, _volume);
    }

    /// <summary>
    /// Plays the sound a data entry describes at its volume, after its delay in seconds. A delayed
    /// sound returns null, since it has not started yet.
    /// </summary>
    public static AudioObject Play(HKAudioDataBase _data)
    {
        if (null == _data || string.IsNullOrEmpty(_data.name))
        {
            return null;
        }
        if (_data.delay > 0f)
        {
            string name = _data.name;
            float vol = _data.vol;
            vp_Timer.In(_data.delay, delegate () { Play(name, vol); });
            return null;
        }
        return Play(_data.name, _data.vol);
    }

    /// <summary>
    /// Plays a sound effect at the volume SetAudioEffectVolum set.
    /// </summary>
    public static void PlayGuildSFX(string _name)
    {
        Play(_name, effectVolume);
    }

    /// <summary>
    /// Plays a sound until it is stopped.
    /// </summary>
    public static AudioObject PlayLoopAudio(string _name)
    {
        if (string.IsNullOrEmpty(_name))
        {
            return null;
        }
        return AudioController.PlayLoop(_name);
    }

    /// <summary>
    /// Switches the background music; the same music is not restarted.
    /// </summary>
    public static void PlayMusic(string _name, float _volume = 1f)
    {
        if (string.IsNullOrEmpty(_name) || _name == GetCurrentBGM())
        {
            return;
        }
        AudioController.PlayMusic(_name, _volume);
    }

    public static bool IsPlaying(string _name)
    {
        return !string.IsNullOrEmpty(_name) && AudioController.IsPlaying(_name);
    }

    public static void Stop(string _name)
    {
        if (!string.IsNullOrEmpty(_name))
        {
            AudioController.Stop(_name);
        }
    }

    /// <summary>
    /// The name of the music playing; null when none plays.
    /// </summary>
    public static string GetCurrentBGM()
    {
        AudioObject music = AudioController.GetCurrentMusic();
        return null != music && AudioController.IsPlaying(music.audioID) ? music.audioID : null;
    }

    /// <summary>
    /// The volume PlayGuildSFX plays at.
    /// </summary>
    public static void SetAudioEffectVolum(float _volume)
    {
        effectVolume = _volume;
    }
}
