/*
 * Holds one bullet table row: speed, duration, distance and hurt radius limits, plus lists of
 * effect and audio data for birth, hurt and fly.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class table_bullet : HKDataModelInterface
{
    public int id;
    public string avatar;
    public float speed;
    public float max_duration;
    public float max_distance;
    public float hurt_radius;
    
    /// <summary>
    /// The four lists start empty and are exposed only through getter properties, so callers add to
    /// these same list instances instead of replacing them.
    /// </summary>
    private List<HKEffectDataBase> _birthEffectDataBases = new List<HKEffectDataBase>();
    public List<HKEffectDataBase> birthEffectDataBases => _birthEffectDataBases;

    private List<HKEffectDataBase> _hurtEffectDataBases = new List<HKEffectDataBase>();
    public List<HKEffectDataBase> hurtEffectDataBases => _hurtEffectDataBases;

    private List<HKAudioDataBase> _hurtAudioDataBases = new List<HKAudioDataBase>();
    public List<HKAudioDataBase> hurtAudioDataBases => _hurtAudioDataBases;

    private List<HKAudioDataBase> _flyAudioDataBases = new List<HKAudioDataBase>();
    
    public List<HKAudioDataBase> flyAudioDataBases => _flyAudioDataBases;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
