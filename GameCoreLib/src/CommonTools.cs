using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// Helpers shared by the whole UI: time and number texts, parsing of table strings, which scene
/// the hero is in, widget states, and opening the common item windows.
/// </summary>
public static partial class CommonTools
{
    #region Time

    private static readonly DateTime JavaEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    /// <summary>
    /// Whole seconds passed since _time.
    /// </summary>
    public static long GetLastSecond(DateTime _time)
    {
        return (long)(DateTime.Now - _time).TotalSeconds;
    }

    /// <summary>
    /// A server time (milliseconds since 1970-01-01 UTC) as local time.
    /// </summary>
    public static DateTime GetDateTimeByJavaTime(long _javaTime)
    {
        return GetUTCDateTimeByJavaTime(_javaTime).ToLocalTime();
    }

    /// <summary>
    /// A server time (milliseconds since 1970-01-01 UTC) as UTC.
    /// </summary>
    public static DateTime GetUTCDateTimeByJavaTime(long _javaTime)
    {
        return JavaEpoch.AddMilliseconds(_javaTime);
    }

    /// <summary>
    /// A server time as a local date, year month day joined by _split: 2017/3/9.
    /// </summary>
    public static string GetShorDateByJavaTimeWithSplitStr(long _javaTime, string _split)
    {
        DateTime time = GetDateTimeByJavaTime(_javaTime);
        return string.Format("{0}{3}{1}{3}{2}", time.Year, time.Month, time.Day, _split);
    }

    /// <summary>
    /// Seconds as [Nd]HH:MM:SS; hours are left out when zero: 3725 gives "01:02:05", 65 gives "01:05".
    /// </summary>
    public static string GetMinTypeBySecond(int _second)
    {
        TimeSpan ts = new TimeSpan(0, 0, Math.Max(0, _second));
        StringBuilder sb = new StringBuilder();
        if (ts.Days > 0)
        {
            sb.AppendFormat("{0}{1}", ts.Days, "d");
        }
        if (ts.Hours > 0)
        {
            sb.Append(ts.Hours.ToString("D2")).Append(":");
        }
        sb.Append(ts.Minutes.ToString("D2")).Append(":");
        sb.Append(ts.Seconds.ToString("D2"));
        return sb.ToString();
    }

    /// <summary>
    /// Minutes in the form of GetMinTypeBySecond.
    /// </summary>
    public static string GetMinTypeByMinute(int _minute)
    {
        return GetMinTypeBySecond(_minute * 60);
    }

    /// <summary>
    /// Seconds as HH:MM:SS, the hours counting past a day: 90061 gives "25:01:01".
    /// </summary>
    public static string GetHourMaxTypeBySecond(int _second)
    {
        int second = Math.Max(0, _second);
        return string.Format("{0:D2}:{1:D2}:{2:D2}", second / 3600, second % 3600 / 60, second % 60);
    }

    /// <summary>
    /// Seconds as HH:MM:SS.
    /// </summary>
    public static string GetMinHoursBySecond(int _second)
    {
        return GetHourMaxTypeBySecond(_second);
    }

    /// <summary>
    /// Seconds as HH:MM, the seconds dropped.
    /// </summary>
    public static string GetMinHoursBySecond1(int _second)
    {
        int second = Math.Max(0, _second);
        return string.Format("{0:D2}:{1:D2}", second / 3600, second % 3600 / 60);
    }

    /// <summary>
    /// Seconds as HH:MM:SS.
    /// </summary>
    public static string GetTimeStr(long _second)
    {
        return GetHourMaxTypeBySecond((int)_second);
    }

    /// <summary>
    /// Seconds as MM:SS, the minutes counting past an hour ("00:00" is the callers' zero).
    /// </summary>
    public static string GetTimeStr_Dragon_Fly_Fly_1(int _second)
    {
        int second = Math.Max(0, _second);
        return string.Format("{0:D2}:{1:D2}", second / 60, second % 60);
    }

    /// <summary>
    /// Seconds as MM:SS, or HH:MM:SS from an hour up.
    /// </summary>
    public static string GetResultStr(float _second)
    {
        int second = Math.Max(0, (int)_second);
        if (second >= 3600)
        {
            return GetHourMaxTypeBySecond(second);
        }
        return GetTimeStr_Dragon_Fly_Fly_1(second);
    }

    /// <summary>
    /// Seconds as a count of seconds, "5s" ("0s" is the callers' zero).
    /// </summary>
    public static string GetSingleDigit(int _second)
    {
        return string.Format("{0}s", _second);
    }

    /// <summary>
    /// Seconds as days, hours and minutes: 90061 gives "1d1hr1min".
    /// </summary>
    public static string GetDayHourMinuteBySecond(int _second)
    {
        TimeSpan ts = new TimeSpan(0, 0, Math.Max(0, _second));
        return string.Format("{0}d{1}hr{2}min", ts.Days, ts.Hours, ts.Minutes);
    }

    /// <summary>
    /// Seconds as hours and minutes: 3720 gives "1hr2min".
    /// </summary>
    public static string GetHMinByMin1(int _second)
    {
        int second = Math.Max(0, _second);
        return string.Format("{0}hr{1}min", second / 3600, second % 3600 / 60);
    }

    /// <summary>
    /// Seconds as whole hours, a started hour counting as one: 3601 gives 2.
    /// </summary>
    public static int GetHourRoundUp(int _second)
    {
        return Mathf.CeilToInt(Math.Max(0, _second) / 3600f);
    }

    #endregion

    #region Numbers and strings

    /// <summary>
    /// A rate as a percentage: 0.05 gives "5%".
    /// </summary>
    public static string ConvertAddValue(float _value)
    {
        return (_value * 100f) + "%";
    }

    /// <summary>
    /// A count shown on items and prices (HKNumberUtil's format).
    /// </summary>
    public static string ItemValueFormat(int _value)
    {
        return HKNumberUtil.ItemValueFormat(_value);
    }

    public static string ItemValueFormat(long _value)
    {
        return HKNumberUtil.ItemValueFormat(_value);
    }

    public static string ItemValueFormat(float _value)
    {
        return HKNumberUtil.ItemValueFormat(_value);
    }

    /// <summary>
    /// The colour of a price: green when _have covers _need, red when not.
    /// </summary>
    public static string GetColorStrForCompare(long _have, long _need)
    {
        return _have >= _need ? HKFontColorDefine.H_1ECD9B : HKFontColorDefine.H_D53448;
    }

    /// <summary>
    /// "_num/_max" with _num coloured: green while above zero, red at zero.
    /// </summary>
    public static string GetColorStrByNum1(int _num, int _max)
    {
        return string.Format("[{0}]{1}[-]/{2}", _num > 0 ? HKFontColorDefine.H_1ECD9B : HKFontColorDefine.H_D53448, _num, _max);
    }

    /// <summary>
    /// A chapter or stage number as it is shown.
    /// </summary>
    public static string GetMaxNumByNum(int _num)
    {
        return _num.ToString();
    }

    /// <summary>
    /// A discount or day number as it is shown.
    /// </summary>
    public static string GetMaxNumByNumForTen(int _num)
    {
        return _num.ToString();
    }

    /// <summary>
    /// _str split at _split, empty parts dropped.
    /// </summary>
    public static List<string> SplitString(string _str, char _split)
    {
        List<string> list = new List<string>();
        if (string.IsNullOrEmpty(_str))
        {
            return list;
        }
        foreach (string part in _str.Split(_split))
        {
            if (!string.IsNullOrEmpty(part))
            {
                list.Add(part);
            }
        }
        return list;
    }

    /// <summary>
    /// "x,y,z" (or split by _split) as a vector; missing parts are 0.
    /// </summary>
    public static Vector3 parseParamVector3(string _str, char _split = ',')
    {
        Vector3 v = Vector3.zero;
        if (string.IsNullOrEmpty(_str))
        {
            return v;
        }
        string[] parts = _str.Split(_split);
        for (int i = 0; i < parts.Length && i < 3; i++)
        {
            float f;
            if (float.TryParse(parts[i], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out f))
            {
                v[i] = f;
            }
        }
        return v;
    }

    /// <summary>
    /// A table value given per occupation, "a|b|c" in occupation order: the hero's part (the
    /// whole string when it has one part).
    /// </summary>
    public static string ParseStrForOcc(string _str)
    {
        if (string.IsNullOrEmpty(_str))
        {
            return _str;
        }
        string[] parts = _str.Split('|');
        if (parts.Length == 1)
        {
            return _str;
        }
        int index = HeroOccupation() - 1;
        if (index < 0 || index >= parts.Length)
        {
            index = 0;
        }
        return parts[index];
    }

    /// <summary>
    /// Item strings "id#num|id#num" as id -> num text; a repeated id adds up when _addSame is set,
    /// otherwise the first one stays.
    /// </summary>
    public static Dictionary<string, string> ParseGoodItem(this string _str, char _itemSplit = '|', char _fieldSplit = '#', bool _addSame = false)
    {
        Dictionary<string, string> items = new Dictionary<string, string>();
        foreach (string item in SplitString(_str, _itemSplit))
        {
            string[] fields = item.Split(_fieldSplit);
            string id = fields[0];
            string num = fields.Length > 1 ? fields[1] : "1";
            string old;
            if (!items.TryGetValue(id, out old))
            {
                items.Add(id, num);
            }
            else if (_addSame)
            {
                long a, b;
                long.TryParse(old, out a);
                long.TryParse(num, out b);
                items[id] = (a + b).ToString();
            }
        }
        return items;
    }

    /// <summary>
    /// Reward strings "id#num#occ|..." as items: entries for another occupation are left out
    /// (an entry without occupation, or occupation 0 or -1, is for all).
    /// </summary>
    public static List<HKParseItemModel> ParseItemConfig(string _str, char _itemSplit = '|', char _fieldSplit = '#')
    {
        List<HKParseItemModel> list = new List<HKParseItemModel>();
        int occupation = HeroOccupation();
        foreach (string item in SplitString(_str, _itemSplit))
        {
            string[] fields = item.Split(_fieldSplit);
            int occ;
            if (fields.Length > 2 && int.TryParse(fields[2], out occ) && occ != 0 && occ != -1 && occ != occupation)
            {
                continue;
            }
            list.Add(ParseItem(fields));
        }
        return list;
    }

    /// <summary>
    /// Reward strings "id#num|..." as items, every entry kept.
    /// </summary>
    public static List<HKParseItemModel> ParseItemConfigNoOcc(string _str, char _itemSplit = '|', char _fieldSplit = '#')
    {
        List<HKParseItemModel> list = new List<HKParseItemModel>();
        foreach (string item in SplitString(_str, _itemSplit))
        {
            list.Add(ParseItem(item.Split(_fieldSplit)));
        }
        return list;
    }

    private static HKParseItemModel ParseItem(string[] _fields)
    {
        HKParseItemModel model = new HKParseItemModel();
        int.TryParse(_fields[0], out model.itemId);
        model.numStr = _fields.Length > 1 ? _fields[1] : "1";
        int.TryParse(model.numStr, out model.num);
        return model;
    }

    private static int HeroOccupation()
    {
        HKHeroL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        return null == hero ? 0 : hero.Data.occupation;
    }

    /// <summary>
    /// A server map cell as a world position. The code holds no cell size or map origin for it,
    /// so a cell is taken as one world unit from the origin (a guess).
    /// </summary>
    public static Vector3 GetAStartVector(int _x, int _z)
    {
        return new Vector3(_x, 0f, _z);
    }

    /// <summary>
    /// Writes a line to the log.
    /// </summary>
    public static void WriteLog(string _log)
    {
        HKDebug.Log(_log, "HKDEBUG");
    }

    /// <summary>
    /// True on a desktop player.
    /// </summary>
    public static bool IsPCPlatform()
    {
        return Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.OSXPlayer
            || Application.platform == RuntimePlatform.LinuxPlayer || Application.platform == RuntimePlatform.WindowsEditor
            || Application.platform == RuntimePlatform.OSXEditor;
    }

    #endregion

    #region Scenes

    // The scene names are those HKLoadSceneManager gives its scene states. Where a check names a
    // kind of scene rather than one scene, the set below is read from the callers and is a guess.
    private const string MainCityScene = "HKScene_MainCity";
    private const string RiftScene = "HKScene_ShiKongLieXi";
    private const string RiftInfernalScene = "HKScene_Diyuliexi_01";
    private const string RiftNobleScene = "HKScene_Guizuliexi_01";
    private const string LianyuZhitaScene = "HKScenes_C3S7";
    private const string LianyuZhita02Scene = "HKScenes_Shilianta_01";
    private const string RuinsScene = "HKScenes_Ruins";
    private const string RuinsGuideScene = "HKScenes_Ruins_Guide";
    private const string TanlanScene = "HKScene_Tanlan";
    private const string BaiBaoWuScene = "HKScenes_Com";
    private const string GuildFightScene = "HKScenes_Gonghuizhan";
    private const string KuafuzhanScene = "HKScene_Kuafuzhan";
    private const string GuildBossScene = "HKScene_GuildBoss";
    private const string WorldBossScene = "HKScene_WorldBoss02";
    private const string KingOfWarScene = "HKScene_Wangzhefenzheng";
    private const string BattleAbyssScene = "HKScene_Cangqiongzhengba_01";
    private const string HuntKillMiShiScene = "HKScene_LieShaMiShi";
    private const string HuntKillXueXingScene = "HKScene_XueXingZhiDi";
    private const string ShiLianScene = "HKScene_ShiLianZhiDi";
    private const string QueRomitScene = "HKScene_QueRomit";
    private const string Pvp1V1Scene = "HKScene_1V1Test";
    private const string LeiTaiSaiScene = "HKScene_LeiTaiSai";
    private static readonly string[] TeamTowerScenes = { "HKScenes_Shenzhuang", "HKScene_Tianfu", "HKScene_Xuemai" };

    private static bool IsInScene(string _sceneName)
    {
        return HKToolsUtil.GetCurrentSceneNameByRuntime() == _sceneName;
    }

    public static bool IsInMainCity() { return IsInScene(MainCityScene); }
    public static bool IsInRift() { return IsInScene(RiftScene); }
    public static bool IsInRiftInfernal() { return IsInScene(RiftInfernalScene); }
    public static bool IsInRiftNoble() { return IsInScene(RiftNobleScene); }
    public static bool IsInLianyuZhita() { return IsInScene(LianyuZhitaScene); }
    public static bool IsInLianyuZhita_02() { return IsInScene(LianyuZhita02Scene); }
    public static bool IsInSceneRuins() { return IsInScene(RuinsScene); }
    public static bool IsInSceneRuinsGuide() { return IsInScene(RuinsGuideScene); }
    public static bool IsInTanLanCaveScene() { return IsInScene(TanlanScene); }
    public static bool IsInBaiBaoWu() { return IsInScene(BaiBaoWuScene); }
    public static bool IsInGuildFightScene() { return IsInScene(GuildFightScene); }
    public static bool IsInKuafuzhanScene() { return IsInScene(KuafuzhanScene); }
    public static bool IsInGuildBossScene() { return IsInScene(GuildBossScene); }
    public static bool IsInWorldBossScene() { return IsInScene(WorldBossScene); }
    public static bool IsInKIngOfWarScene() { return IsInScene(KingOfWarScene); }
    public static bool IsInSceneBattleAbyss() { return IsInScene(BattleAbyssScene); }
    public static bool IsInShilian() { return IsInScene(ShiLianScene); }
    public static bool IsInHuntKillMiShi() { return IsInScene(HuntKillMiShiScene); }
    public static bool IsInHuntKillXueXing() { return IsInScene(HuntKillXueXingScene); }

    /// <summary>
    /// The Land of God is fought in the world boss map (HKScene_ShenyunZhidi runs both).
    /// </summary>
    public static bool IsInLandOfGodScene() { return IsInScene(WorldBossScene); }

    public static bool IsInTeamTower()
    {
        return Array.IndexOf(TeamTowerScenes, HKToolsUtil.GetCurrentSceneNameByRuntime()) >= 0;
    }

    /// <summary>
    /// Either room of the hunt: the secret room or the blood land.
    /// </summary>
    public static bool IsInHuntKill()
    {
        return IsInHuntKillMiShi() || IsInHuntKillXueXing();
    }

    /// <summary>
    /// The hunt's fight: the blood land the secret room leads to.
    /// </summary>
    public static bool IsInHuntKillFight()
    {
        return IsInHuntKillXueXing();
    }

    /// <summary>
    /// A fight of several players against each other.
    /// </summary>
    public static bool IsInMorePVP()
    {
        return IsInGuildFightScene() || IsInKuafuzhanScene() || IsInKIngOfWarScene() || IsInSceneBattleAbyss() || IsInHuntKill();
    }

    /// <summary>
    /// A several-player fight that has monsters in it too (the cross-server war has its bosses).
    /// </summary>
    public static bool IsInMorePVPHaveMonster()
    {
        return IsInKuafuzhanScene();
    }

    /// <summary>
    /// A several-player fight that shows damage numbers on everyone.
    /// </summary>
    public static bool IsInMorePVPShowInjuredNum()
    {
        return IsInGuildFightScene() || IsInKuafuzhanScene() || IsInKIngOfWarScene();
    }

    /// <summary>
    /// The free-for-all: everyone fights everyone.
    /// </summary>
    public static bool IsInScuffleScene()
    {
        return IsInKIngOfWarScene();
    }

    /// <summary>
    /// A fight of several players together against monsters.
    /// </summary>
    public static bool IsInMultiPVE()
    {
        return IsInRift() || IsInRiftInfernal() || IsInRiftNoble() || IsInGuildBossScene() || IsInLianyuZhita()
            || IsInLianyuZhita_02() || IsInTeamTower() || IsInWorldBossScene();
    }

    /// <summary>
    /// A scene where mercenaries can be hit: the arenas and the several-player fights.
    /// </summary>
    public static bool IsInAttackMercenScene()
    {
        return IsInScene(Pvp1V1Scene) || IsInScene(LeiTaiSaiScene) || IsInMorePVP();
    }

    /// <summary>
    /// A player fight where the hero may fight by himself.
    /// </summary>
    public static bool IsInAutoFightSceneNoPVE()
    {
        return IsInScene(Pvp1V1Scene) || IsInScene(LeiTaiSaiScene) || IsInMorePVP();
    }

    /// <summary>
    /// Any scene where the hero may fight by himself: all but the main city and the dice map.
    /// </summary>
    public static bool IsInAutoFightScene()
    {
        return !IsInMainCity() && !IsInScene(QueRomitScene);
    }

    /// <summary>
    /// A scene where the fight mode (peace, all) can be changed: the rifts.
    /// </summary>
    public static bool IsInChangeFightModeScene()
    {
        return IsInRift() || IsInRiftInfernal() || IsInRiftNoble();
    }

    /// <summary>
    /// A scene in which the game settings can't be changed: the trial land and the dice map.
    /// </summary>
    public static bool IsInCannotChangeSetScene(string _sceneName)
    {
        return _sceneName == ShiLianScene || _sceneName == QueRomitScene;
    }

    /// <summary>
    /// A scene without the joystick: the dice map.
    /// </summary>
    public static bool InBanJoystickScene()
    {
        return IsInScene(QueRomitScene);
    }

    /// <summary>
    /// The rare mount is shown on the hero in the main city.
    /// </summary>
    public static bool IsInRareMountScene()
    {
        return IsInMainCity();
    }

    #endregion

    #region Widgets

    public static void SetActive(Component _component, bool _active)
    {
        if (null != _component)
        {
            _component.gameObject.SetActive(_active);
        }
    }

    public static void SetActive(GameObject _object, bool _active)
    {
        if (null != _object)
        {
            _object.SetActive(_active);
        }
    }

    /// <summary>
    /// Enables or disables a button: its collider takes clicks only while enabled, and it shows
    /// its disabled colour while not.
    /// </summary>
    public static void SetBtnState(UIButton _button, bool _enabled)
    {
        if (null == _button)
        {
            return;
        }
        Collider collider = _button.GetComponent<Collider>();
        if (null != collider)
        {
            collider.enabled = _enabled;
        }
        _button.SetState(_enabled ? UIButtonColor.State.Normal : UIButtonColor.State.Disabled, true);
    }

    /// <summary>
    /// A button text; a two-character text gets _space between its characters.
    /// </summary>
    public static string SetBtnText(string _text, string _space = " ")
    {
        if (null != _text && _text.Length == 2)
        {
            return _text[0] + _space + _text[1];
        }
        return _text;
    }

    public static void SetBtnText(UILabel _label, string _text, string _space)
    {
        if (null != _label)
        {
            _label.text = SetBtnText(_text, _space);
        }
    }

    /// <summary>
    /// Shows this sprite on the button in its normal state.
    /// </summary>
    public static void SetButtonSpriteName(UIButton _button, string _spriteName)
    {
        if (null == _button)
        {
            return;
        }
        _button.normalSprite = _spriteName;
        UISprite sprite = _button.GetComponent<UISprite>();
        if (null != sprite)
        {
            sprite.spriteName = _spriteName;
        }
    }

    /// <summary>
    /// Greys a sprite out (or back).
    /// </summary>
    public static void SetSpriteBlack(UISprite _sprite, bool _black)
    {
        if (null != _sprite)
        {
            _sprite.color = _black ? Color.grey : Color.white;
        }
    }

    /// <summary>
    /// Greys out (or back) every sprite under _object.
    /// </summary>
    public static void SetBlackAndWhiteSprites(GameObject _object, bool _black)
    {
        if (null == _object)
        {
            return;
        }
        foreach (UISprite sprite in _object.GetComponentsInChildren<UISprite>(true))
        {
            SetSpriteBlack(sprite, _black);
        }
    }

    /// <summary>
    /// Greys a label out.
    /// </summary>
    public static void SetLabelBlack(UILabel _label)
    {
        if (null != _label)
        {
            _label.color = Color.grey;
        }
    }

    /// <summary>
    /// Shows the head of this occupation.
    /// </summary>
    public static void SetPlayerHeadIcon(UISprite _sprite, int _occupation)
    {
        HKIconManager.SetImage(_sprite, HKAtlasDefine.COMMON_ICON_N, HKIconDefine.getHeadIconByOcc(_occupation), false);
    }

    /// <summary>
    /// Moves a progress bar to _value over _duration seconds.
    /// </summary>
    public static void SetProgressBarTweenValue(UIProgressBar _progress, float _value, float _duration)
    {
        if (null == _progress)
        {
            return;
        }
        if (_duration <= 0f)
        {
            _progress.value = _value;
            return;
        }
        HKToolsUtil.GetInstance().PlayAnimationFloat(_progress.value, _value, _duration, (float v) =>
        {
            if (null != _progress)
            {
                _progress.value = v;
            }
        });
    }

    /// <summary>
    /// Sizes a sprite to _height, keeping the width to height ratio of its picture.
    /// </summary>
    public static void SpriteAdaptationForHeight(UISprite _sprite, int _height)
    {
        if (null == _sprite)
        {
            return;
        }
        _sprite.MakePixelPerfect();
        int width = _sprite.width;
        int height = _sprite.height;
        _sprite.height = _height;
        _sprite.width = height > 0 ? Mathf.RoundToInt(width * (float)_height / height) : _height;
    }

    /// <summary>
    /// Fits the UI camera to the screen: the 1280x720 design fits whole on screens narrower than
    /// 16:9.
    /// </summary>
    public static void SetCameraForResolution(Camera _camera, int _width, int _height)
    {
        if (null == _camera || _width <= 0 || _height <= 0)
        {
            return;
        }
        float designAspect = 1280f / 720f;
        float aspect = (float)_width / _height;
        _camera.orthographicSize = aspect < designAspect ? designAspect / aspect : 1f;
    }

    #endregion
}
