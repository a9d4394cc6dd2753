// Stand-in for the ClockStone Audio Toolkit: plays sounds by id, silently; keeps which are playing, the music and the category volumes.
using System.Collections.Generic;

public static partial class AudioController
{
    private static readonly List<AudioObject> playing = new List<AudioObject>();
    private static readonly Dictionary<string, float> categoryVolumes = new Dictionary<string, float>();
    private static AudioObject music;

    public static AudioObject Play(string audioID)
    {
        return Play(audioID, 1f);
    }

    public static AudioObject Play(string audioID, float volume)
    {
        // Every id gets a new AudioObject here; the toolkit returns null for an id its categories
        // do not define.
        return Start(new AudioObject(audioID, volume, false, false));
    }

    public static AudioObject PlayLoop(string audioID, float volume = 1f)
    {
        return Start(new AudioObject(audioID, volume, true, false));
    }

    /// <summary>Music replaces the music playing before.</summary>
    public static AudioObject PlayMusic(string audioID, float volume = 1f)
    {
        if (music != null)
        {
            music.Stop();
        }
        music = Start(new AudioObject(audioID, volume, true, true));
        return music;
    }

    public static AudioObject GetCurrentMusic()
    {
        return music;
    }

    /// <summary>Stops every playing sound of this id; false when none was playing.</summary>
    public static bool Stop(string audioID)
    {
        bool any = false;
        foreach (var audio in playing.ToArray())
        {
            if (audio.audioID == audioID)
            {
                audio.Stop();
                any = true;
            }
        }
        return any;
    }

    public static bool IsPlaying(string audioID)
    {
        return playing.Exists(a => a.audioID == audioID);
    }

    public static void SetCategoryVolume(string category, float volume)
    {
        categoryVolumes[category] = volume;
    }

    public static float GetCategoryVolume(string category)
    {
        float volume;
        return categoryVolumes.TryGetValue(category, out volume) ? volume : 1f;
    }

    private static AudioObject Start(AudioObject audio)
    {
        playing.Add(audio);
        return audio;
    }

    internal static void Forget(AudioObject audio)
    {
        playing.Remove(audio);
        if (music == audio)
        {
            music = null;
        }
    }
}
