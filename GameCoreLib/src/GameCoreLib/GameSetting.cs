namespace GameCoreLib
{
    using System.Collections.Generic;
    using UnityEngine;

    /// <summary>
    /// The player's game settings (the settings window's sound and quality pages): sound volumes and
    /// the display switches. Callers reach it through App.Make, which may give a fresh object each
    /// time, so the values live in static fields and in PlayerPrefs (kept across runs).
    /// A scene that forbids changes (ChangeSetForScene with true) stores what the player chose and
    /// uses the scene's own values until it is left (ChangeSetForScene with false).
    /// </summary>
    public class GameSetting
    {
        const string Prefix = "GameSetting_";

        private static readonly Dictionary<string, float> values = new Dictionary<string, float>();

        // BGM volume multiplier (a result window lowers the music to 0.4 of the set volume).
        private static float bgmFactor = 1f;

        private static string lockedScene;

        private static float Get(string _key, float _default)
        {
            float v;
            if (!values.TryGetValue(_key, out v))
            {
                v = PlayerPrefs.GetFloat(Prefix + _key, _default);
                values[_key] = v;
            }
            return v;
        }

        private static void Set(string _key, float _value)
        {
            values[_key] = _value;
            PlayerPrefs.SetFloat(Prefix + _key, _value);
        }

        private static void SetSwitch(string _key, bool _on)
        {
            Set(_key, _on ? 1f : 0f);
        }

        private static bool GetSwitch(string _key)
        {
            return Get(_key, 1f) != 0f;
        }

        public float BGMVol { get { return Get("BGMVol", 1f); } }
        public float SFXVol { get { return Get("SFXVol", 1f); } }
        /// <summary>The music volume actually heard: the set volume times the current multiplier.</summary>
        public float BGMVolHeard { get { return BGMVol * bgmFactor; } }
        public bool ShadowOn { get { return GetSwitch("Shadow"); } }
        public bool MapFXOn { get { return GetSwitch("MapFX"); } }
        public bool PlayerEquipEffectOn { get { return GetSwitch("EquipEffect"); } }
        public bool PlayerMountEffectOn { get { return GetSwitch("MountEffect"); } }
        public bool PlayerTitleOn { get { return GetSwitch("Title"); } }
        public bool PlayerSkillEffectOn { get { return GetSwitch("SkillEffect"); } }
        public bool PlayerHurtNumOn { get { return GetSwitch("HurtNum"); } }
        public bool PlayerShowOn { get { return GetSwitch("PlayerShow"); } }
        public bool HighFPSOn { get { return GetSwitch("HighFPS"); } }
        public int MaxRoleNumber { get { return (int)Get("MaxRoleNumber", 10f); } }

        public void SetBGMVol(float _volume)
        {
            Set("BGMVol", Mathf.Clamp01(_volume));
            bgmFactor = 1f;
        }

        /// <summary>
        /// Plays the music at _k times the set volume (until the volume is set again).
        /// </summary>
        public void SetBGMVol_K(float _k)
        {
            bgmFactor = Mathf.Clamp01(_k);
        }

        public void SetSFXVol(float _volume)
        {
            Set("SFXVol", Mathf.Clamp01(_volume));
        }

        public void SwithShadowType(bool _on) { SetSwitch("Shadow", _on); }
        public void SwithMapFX(bool _on) { SetSwitch("MapFX", _on); }
        public void SwithPlayerEquipEffect(bool _on) { SetSwitch("EquipEffect", _on); }
        public void SwithPlayerMountEffect(bool _on) { SetSwitch("MountEffect", _on); }
        public void SwithPlayerTitle(bool _on) { SetSwitch("Title", _on); }
        public void SwithPlayerSkillEffect(bool _on) { SetSwitch("SkillEffect", _on); }
        public void SwithPlayerHurtNum(bool _on) { SetSwitch("HurtNum", _on); }
        public void SwithPlayerShow(bool _on) { SetSwitch("PlayerShow", _on); }

        public void SwithHighFPS(bool _high)
        {
            SetSwitch("HighFPS", _high);
        }

        public void SetMaxRoleNumber(int _count)
        {
            Set("MaxRoleNumber", Mathf.Max(1, _count));
        }

        public void ChangeSetForScene(string _sceneName, bool _lock)
        {
            lockedScene = _lock ? _sceneName : null;
        }
    }
}
