using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the game's sounds by name: one background music at a time, sound effects and looping
/// sounds. Each sound is an AudioObject under one root object.
/// </summary>
public static class HKAudio
{
    private static GameObject root;
    private static string currentBGM;
    private static AudioObject bgmObject;
    private static float effectVolume = 1f;
    private static Dictionary<string, AudioObject> loops = new Dictionary<string, AudioObject>();

    /// <summary>
    /// Plays a sound effect once.
    /// </summary>
    public static AudioObject Play(string _name, float _volume = 1f)
    {
        if (string.IsNullOrEmpty(_name))
        {
            return null;
        }
        return CreateAudio(_name);
    }

    public static void PlayGuildSFX(string _name)
    {
        Play(_name, effectVolume);
    }

    /// <summary>
    /// Plays a sound until its AudioObject is stopped.
    /// </summary>
    public static AudioObject PlayLoopAudio(string _name)
    {
        if (string.IsNullOrEmpty(_name))
        {
            return null;
        }
        AudioObject audio = CreateAudio(_name);
        loops[_name] = audio;
        return audio;
    }

    /// <summary>
    /// Switches the background music; the same music is not restarted.
    /// </summary>
    public static void PlayMusic(string _name, float _volume = 1f)
    {
        if (string.IsNullOrEmpty(_name) || _name == currentBGM)
        {
            return;
        }
        if (null != currentBGM)
        {
            Stop(currentBGM);
        }
        currentBGM = _name;
        bgmObject = CreateAudio(_name);
    }

    public static bool IsPlaying(string _name)
    {
        if (string.IsNullOrEmpty(_name))
        {
            return false;
        }
        AudioObject loop;
        return _name == currentBGM || (loops.TryGetValue(_name, out loop) && null != loop);
    }

    public static void Stop(string _name)
    {
        if (_name == currentBGM && null != currentBGM)
        {
            if (null != bgmObject)
            {
                bgmObject.Stop();
            }
            bgmObject = null;
            currentBGM = null;
        }
        AudioObject loop;
        if (null != _name && loops.TryGetValue(_name, out loop))
        {
            if (null != loop)
            {
                loop.Stop();
            }
            loops.Remove(_name);
        }
    }

    public static string GetCurrentBGM()
    {
        return currentBGM;
    }

    /// <summary>
    /// The volume of the guide's sound effects.
    /// </summary>
    public static void SetAudioEffectVolum(float _volume)
    {
        effectVolume = _volume;
    }

    private static AudioObject CreateAudio(string _name)
    {
        if (null == root)
        {
            root = new GameObject("HKAudio");
            Object.DontDestroyOnLoad(root);
        }
        GameObject go = new GameObject(_name);
        go.transform.parent = root.transform;
        return go.AddComponent<AudioObject>();
    }
}
