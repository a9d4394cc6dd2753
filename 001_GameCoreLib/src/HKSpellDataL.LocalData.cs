using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The skill's authored local data (HKSpellLocalData: its effects and sounds) and the playing of
/// its sounds.
/// </summary>
public partial class HKSpellDataL
{
    /// <summary>
    /// The skill's authored data; null while none was given for it.
    /// </summary>
    public HKSpellLocalData LocalData { get; set; }

    /// <summary>
    /// Plays authored sounds of this skill (each after its own delay) while its owner object is
    /// alive and active.
    /// </summary>
    public void ExecuteAudio(List<HKAudioDataBase> _audios, GameObject _owner)
    {
        if (_audios == null || (_owner != null && !_owner.activeInHierarchy))
        {
            return;
        }
        for (int i = 0; i < _audios.Count; i++)
        {
            HKAudio.Play(_audios[i]);
        }
    }
}
