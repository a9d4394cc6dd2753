/*
 * Builds and holds one spell instance for a sprite. Create uses reflection on the row id to pick a
 * per-spell subclass, or falls back to this class, and the constructors copy the row's cool_time
 * into RunTimeCD. The instance also carries its local config in LocalData: StopAllAduio stops that
 * config's four audio lists entry by entry through HKAudio, and ExecuteAudio plays any given list
 * in order.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// 技能的基类：快捷键与冷却。HKSpell_&lt;技能id&gt;类是各个技能的具体逻辑。
/// </summary>
public partial class HKSpellDataL : HKSpellBaseDataL
{
    /// <summary>
    /// 热更脚本名
    /// </summary>
    public string scriptName;
    /// <summary>
    /// 快捷键（技能按钮）
    /// </summary>
    public HKSpellDefine.SpellShortKey SpellShortKey = HKSpellDefine.SpellShortKey.None;
    /// <summary>
    /// 同一快捷键上排在第一个之后的技能没有冷却
    /// </summary>
    public bool IsCdZero;
    /// <summary>
    /// 运行时的冷却时间（秒）
    /// </summary>
    public float RunTimeCD;
    /// <summary>
    /// 剩余冷却，大于0表示在冷却中
    /// </summary>
    public float cdRts;

    public HKSpellDataL()
    {
    }

    /// <summary>
    /// The base constructor takes the row and owner first. RunTimeCD is only seeded when a row is
    /// given, so with a null row it stays 0.
    /// </summary>
    public HKSpellDataL(table_skill _data, HKSpriteL _owner) : base(_data, _owner)
    {
        if (null != _data)
        {
            RunTimeCD = _data.cool_time;
        }
    }

    /// <summary>
    /// Chains to the two-argument constructor, so the cool-down is already seeded when the script
    /// name is stored.
    /// </summary>
    public HKSpellDataL(table_skill _data, HKSpriteL _owner, string scriptName) : this(_data, _owner)
    {
        this.scriptName = scriptName;
    }

    /// <summary>
    /// 按技能id创建技能：有HKSpell_id（或HkSpell_id）类时创建它，否则创建HKSpellDataL；
    /// 只有带脚本名构造的类，脚本名是类名
    /// </summary>
    public static HKSpellDataL Create(table_skill _data, HKSpriteL _owner)
    {
        // Type.GetType with a bare name searches only the calling assembly and mscorlib, so
        // subclasses must live there. For row id 1042 it tries HKSpell_1042 first, then
        // HkSpell_1042.
        Type type = Type.GetType("HKSpell_" + _data.id) ?? Type.GetType("HkSpell_" + _data.id);
        // The IsAssignableFrom check means a type that matches the name but is unrelated is never
        // cast, which would throw.
        if (null != type && typeof(HKSpellDataL).IsAssignableFrom(type))
        {
            // Constructors are tried in a fixed order: (row, owner) first, then (row, owner,
            // string) with the type's own name as the script name, and last the parameterless one.
            if (null != type.GetConstructor(new[] { typeof(table_skill), typeof(HKSpriteL) }))
            {
                return (HKSpellDataL)Activator.CreateInstance(type, _data, _owner);
            }
            if (null != type.GetConstructor(new[] { typeof(table_skill), typeof(HKSpriteL), typeof(string) }))
            {
                return (HKSpellDataL)Activator.CreateInstance(type, _data, _owner, type.Name);
            }
            // Some spells only have a parameterless constructor; they get their data afterwards.
            HKSpellDataL spell = (HKSpellDataL)Activator.CreateInstance(type);
            // No constructor received the row here, so Data, Owner and RunTimeCD are set by hand
            // after creation.
            spell.Data = _data;
            spell.Owner = _owner;
            spell.RunTimeCD = _data.cool_time;
            return spell;
        }
        // Ids with no matching subclass get the generic spell, and its scriptName stays null.
        return new HKSpellDataL(_data, _owner);
    }

    /// <summary>
    /// 技能的本地配置（动作、特效、音效），没有时为null
    /// </summary>
    public HKSpellLocalData LocalData;

    /// <summary>
    /// 停掉本技能配置的全部音效（开始、关键帧、击中、结束）
    /// </summary>
    public void StopAllAduio()
    {
        if (null == LocalData)
        {
            return;
        }
        // StopAudios returns early on a null list, so a config that fills only some audio stages
        // still stops the rest.
        StopAudios(LocalData.spellStartAudioDataBases);
        StopAudios(LocalData.spellKeyFrameAudioDataBases);
        StopAudios(LocalData.spellHitAudioDataBases);
        StopAudios(LocalData.spellEndAudioDataBases);
    }

    /// <summary>
    /// 播放一组音效（各按自己的音量与延迟）；_target 是发声的物体（音效不跟随位置，只记在日志里）
    /// </summary>
    public void ExecuteAudio(List<HKAudioDataBase> _audios, GameObject _target)
    {
        if (null == _audios)
        {
            return;
        }
        for (int i = 0; i < _audios.Count; i++)
        {
            HKAudio.Play(_audios[i]);
        }
    }

    private static void StopAudios(List<HKAudioDataBase> _audios)
    {
        if (null == _audios)
        {
            return;
        }
        for (int i = 0; i < _audios.Count; i++)
        {
            // Null entries are skipped because reading their name would throw.
            if (null != _audios[i])
            {
                HKAudio.Stop(_audios[i].name);
            }
        }
    }
}
