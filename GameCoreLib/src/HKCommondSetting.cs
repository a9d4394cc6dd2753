/*
 * Keeps game settings as static properties saved through IConfigManager, each backed by an Init
 * flag and a cached value. A getter reads config on its first call only, falling back to a per-key
 * default, and then serves the cache. A setter writes config, updates the cache and sets the flag.
 * Some setters also apply the change at once to monster UI, the hero's AI, the follow camera or
 * effect audio. Skill use state is not cached: it reads config on every call, keyed by hero id.
 */
using CatLib;
using ElnoDex;
using UnityEngine;

public class HKCommondSetting : HKSingletonMonoBehaviour<HKCommondSetting>
{
    /// <summary>
    /// Resolved once at type initialization and used only by the first five settings, while every
    /// other member resolves IConfigManager again on each access.
    /// </summary>
    private static readonly IConfigManager ConfigManager = App.Make<IConfigManager>();

    /// <summary>
    /// Each Init flag pairs with the field after it. False means the field has not been loaded from
    /// config yet, so that field's initializer is only a placeholder until the first get.
    /// </summary>
    private static bool PlayerEquipEffectInit = false;
    private static bool PlayerEquipEffect;

    private static bool PlayerMountEffectInit = false;
    private static bool PlayerMountEffect;

    private static bool PlayerSkillEffectInit = false;
    private static bool PlayerSkillEffect;

    private static bool PlayerShowInit = false;
    private static bool PlayerShow;

    private static bool PlayerHurtNumInit = false;
    private static bool PlayerHurtNum;

    private static bool FirstBianShenTipsInit = false;
    private static bool FirstBianShenTips = false;
    /// <summary>
    /// Hero id that the cached FirstBianShenTips value was loaded or saved for.
    /// </summary>
    private static int heroId;

    private static bool ShowShadowInit = false;
    private static bool ShowShadow = true;

    private static bool HighFPSInit = false;
    private static bool HighFPS = false;

    private static bool CamerFieldOfViewInit = false;
    private static int CamerFieldOfView = 0;

    private static bool MapFXInit = false;
    private static bool MapFX = false;

    private static bool BGMAudioVolInit = false;
    private static float BGMAudioVol = 0.5f;
    
    private static bool MaxShowRoleInit = false;
    private static int MaxShowRole = 5;

    private static bool IsHideXueTiaoInit = false;
    private static bool isHideXueTiao = false;

    private static bool IsHideBloodNumInit = false;
    private static bool isHideBloodNum = false;

    private static bool IsHeroAutoInstanceInit = false;
    private static bool isHeroAutoInstance = false;

    private static bool PlayerTitleInit = false;
    private static bool PlayerTitle = false;

    private static bool IsAutoPlaySpellInit = false;
    private static bool isAutoPlaySpell;

    private static bool IsHidePlayerNameInit = false;
    private static bool isHidePlayerName;

    private static bool CameraDistanceOffsetInit = false;
    private static float cameraDistanceOffset;

    private static bool BanOtherPlayerInit = false;
    private static bool banOtherPlayer;

    private static bool SFXVolInit = false;
    private static float SFXVol = 1f;

    //图像质量设置
    private static bool GameQualityInit = false;
    /// <summary>
    /// Cached enum form of the int stored under the GameQuality key.
    /// </summary>
    private static GameQualityLevel gameQuality;

    //打开那种类型菜单 0:默认 1:主城 2:战斗 3:手机或电部
    private static bool SettingTypeInit = false;
    private static int settingType;

    //自定义配置是否打开
    private static bool CustomDefineInit = false;
    private static bool CustomDefine;

    /// <summary>
    /// Plain runtime flag that, unlike the settings below, is never read from or written to config.
    /// </summary>
    public static bool FightDebug = false;

    #region 配置

    //其他玩家装备外显
    public static bool GameSetting_PlayerEquipEffect
    {
        get
        {
            // Loads once with default true. Later reads return the cached field and do not see
            // config changes made without this setter.
            if (!PlayerEquipEffectInit)
            {
                PlayerEquipEffect = ConfigManager.Get<bool>("OtherPlayerEquipEffect", true);
                PlayerEquipEffectInit = true;
            }
            return PlayerEquipEffect;
        }
        set
        {
            // Config is written before the cache so both hold the same value. Setting Init means a
            // following get skips the config read.
            ConfigManager.Set("OtherPlayerEquipEffect", value);
            PlayerEquipEffect = value;
            PlayerEquipEffectInit = true;
        }
    }

    //其他玩家坐骑外显
    public static bool GameSetting_PlayerMountEffect
    {
        get
        {
            if (!PlayerMountEffectInit)
            {
                // Default true, like the equipment setting above.
                PlayerMountEffect = ConfigManager.Get<bool>("OtherPlayerMountEffect", true);
                PlayerMountEffectInit = true;
            }
            return PlayerMountEffect;
        }
        set
        {
            ConfigManager.Set("OtherPlayerMountEffect", value);
            PlayerMountEffect = value;
            PlayerMountEffectInit = true;
        }
    }

    //其他玩家技能外显
    public static bool GameSetting_PlayerSkillEffect
    {
        get
        {
            if (!PlayerSkillEffectInit)
            {
                // Defaults to false, unlike the two effect settings above.
                PlayerSkillEffect = ConfigManager.Get<bool>("OtherSkillEffect", false);
                PlayerSkillEffectInit = true;
            }
            return PlayerSkillEffect;
        }
        set
        {
            ConfigManager.Set("OtherSkillEffect", value);
            PlayerSkillEffect = value;
            PlayerSkillEffectInit = true;
        }
    }

    //其他玩家显示
    public static bool GameSetting_PlayerShow
    {
        get
        {
            if (!PlayerShowInit)
            {
                // Reads key OtherPlayer with default true, and BanOtherPlayer is a separate key
                // with its own cache.
                PlayerShow = ConfigManager.Get<bool>("OtherPlayer", true);
                PlayerShowInit = true;
            }
            return PlayerShow;
        }
        set
        {
            ConfigManager.Set("OtherPlayer", value);
            PlayerShow = value;
            PlayerShowInit = true;
        }
    }

    //其他玩家伤害数字
    public static bool GameSetting_PlayerHurtNum
    {
        get
        {
            if (!PlayerHurtNumInit)
            {
                PlayerHurtNum = ConfigManager.Get<bool>("OtherHurtNum", false);
                PlayerHurtNumInit = true;
            }
            return PlayerHurtNum;
        }
        set
        {
            ConfigManager.Set("OtherHurtNum", value);
            PlayerHurtNum = value;
            PlayerHurtNumInit = true;
        }
    }

    //变身第一次提示
    public static bool GameSetting_FirstBianShenTips
    {
        get
        {
            // Reloads whenever the current hero's Data.id differs from the stored heroId, so
            // switching heroes picks up that hero's own flag. Every get reads Hero.Data.id, so
            // Hero must be set.
            if (!FirstBianShenTipsInit || heroId != HKSpriteManager.GetInstance().Hero.Data.id)
            {
                // The key is HKSpriteManager.heroId followed by the suffix, e.g. 1001 gives
                // "1001FirstBianShenTips".
                FirstBianShenTips = App.Make<IConfigManager>().Get<bool>(HKSpriteManager.heroId + "FirstBianShenTips", false);
                FirstBianShenTipsInit = true;
                heroId = HKSpriteManager.GetInstance().Hero.Data.id;
            }
            return FirstBianShenTips;
        }
        set
        {
            App.Make<IConfigManager>().Set(HKSpriteManager.heroId + "FirstBianShenTips", value);
            FirstBianShenTips = value;
            FirstBianShenTipsInit = true;
            // Records the hero so the next get does not reload straight away.
            heroId = HKSpriteManager.GetInstance().Hero.Data.id;
        }
    }

    //阴影效果
    public static bool GameSetting_ShowShadow
    {
        get
        {
            if (!ShowShadowInit)
            {
                // The field initializer true is overwritten here by the stored value or the same
                // default.
                ShowShadow = App.Make<IConfigManager>().Get<bool>("show_shadow", true);
                ShowShadowInit = true;
            }
            return ShowShadow;
        }
        set
        {
            App.Make<IConfigManager>().Set("show_shadow", value);
            ShowShadow = value;
            ShowShadowInit = true;
        }
    }

    //垂直帧
    public static bool GameSetting_HighFPS
    {
        get
        {
            if (!HighFPSInit)
            {
                // Key fps, default false. The setter only stores the flag and does not change the
                // frame rate itself.
                HighFPS = App.Make<IConfigManager>().Get<bool>("fps", false);
                HighFPSInit = true;
            }
            return HighFPS;
        }
        set
        {
            App.Make<IConfigManager>().Set("fps", value);
            HighFPS = value;
            HighFPSInit = true;
        }
    }

    //视野设置
    public static int GameSetting_CamerFieldOfView
    {
        get
        {
            if (!CamerFieldOfViewInit)
            {
                // Default 2, and the setter stores any int without checking it.
                CamerFieldOfView = App.Make<IConfigManager>().Get<int>("CamerFieldOfView", 2);
                CamerFieldOfViewInit = true;
            }
            return CamerFieldOfView;
        }
        set
        {
            App.Make<IConfigManager>().Set("CamerFieldOfView", value);
            CamerFieldOfView = value;
            CamerFieldOfViewInit = true;
        }
    }

    //地图特效
    public static bool GameSetting_MapFX
    {
        get
        {
            if (!MapFXInit)
            {
                MapFX = App.Make<IConfigManager>().Get<bool>("map_fx", false);
                MapFXInit = true;
            }
            return MapFX;
        }
        set
        {
            App.Make<IConfigManager>().Set("map_fx", value);
            MapFX = value;
            MapFXInit = true;
        }
    }

    //背景音乐设置
    public static float GameSetting_BGMAudioVol
    {
        get
        {
            if (!BGMAudioVolInit)
            {
                // Loads default 0.5 when unset, and a stored value is returned as is without
                // clamping.
                BGMAudioVol = App.Make<IConfigManager>().Get<float>("bgm_vol", 0.5f);
                BGMAudioVolInit = true;
            }
            return BGMAudioVol;
        }
        set
        {
            // Values outside 0 to 1 are dropped silently: e.g. 1.2 changes neither config nor
            // cache, and the previous volume stays.
            if (value >= 0 && value <= 1)
            {
                App.Make<IConfigManager>().Set("bgm_vol", value);
                BGMAudioVol = value;
                BGMAudioVolInit = true;
            }
        }
    }

    //当前玩家显示角色数
    public static int GameSetting_MaxShowRole
    {
        get
        {
            if (!MaxShowRoleInit)
            {
                MaxShowRole = App.Make<IConfigManager>().Get<int>("max_role", 5);
                MaxShowRoleInit = true;
            }
            return MaxShowRole;
        }
        set
        {
            // Stored without a range check, so any int, including 0 or negatives, is saved and
            // cached.
            App.Make<IConfigManager>().Set("max_role", value);
            MaxShowRole = value;
            MaxShowRoleInit = true;
        }
    }

    /// <summary>
    /// 隐藏血条
    /// </summary>
    public static bool IsHideXueTiao
    {
        get
        {
            if (!IsHideXueTiaoInit)
            {
                // Reading alone never updates monster UI; only the loop in the setter does that.
                isHideXueTiao = App.Make<IConfigManager>().Get<bool>("isHideXueTiao", false);
                IsHideXueTiaoInit = true;
            }

            return isHideXueTiao;
        }
        set
        {
            App.Make<IConfigManager>().Set("isHideXueTiao", value);
            isHideXueTiao = value;

            IsHideXueTiaoInit = true;

            // After saving, pushes the value to every active HKSpriteMonsterL in the scene.
            // Monsters created later do not get this call from here.
            var monsters = FindObjectsOfType<HKSpriteMonsterL>();

            foreach (var monster in monsters)
            {
                // Monsters without a UI component are skipped rather than dereferenced.
                if (monster.ui == null)
                    continue;

                monster.ui.HideXueTiao(value);
                // The same flag also hides the monster name.
                monster.ui.HideName(value, false);
            }
        }
    }

    /// <summary>
    /// 隐藏血量数字
    /// </summary>
    public static bool IsHideBloodNum
    {
        get
        {
            if (!IsHideBloodNumInit)
            {
                isHideBloodNum = App.Make<IConfigManager>().Get<bool>("isHideBloodNum", false);
                IsHideBloodNumInit = true;
            }

            return isHideBloodNum;
        }
        set
        {
            // Only stored and cached; unlike IsHideXueTiao, nothing on screen is updated by this
            // setter.
            App.Make<IConfigManager>().Set("isHideBloodNum", value);
            isHideBloodNum = value;

            IsHideBloodNumInit = true;
        }
    }

    /// <summary>
    /// 副本中自动挂机打怪
    /// </summary>
    public static bool IsHeroAutoInstance
    {
        get
        {
            if (!IsHeroAutoInstanceInit)
            {
                // Reading does not start or stop AI; only the setter acts on the hero.
                isHeroAutoInstance = App.Make<IConfigManager>().Get<bool>("IsHeroAutoInstance", false);
                IsHeroAutoInstanceInit = true;
            }

            return isHeroAutoInstance;
        }
        set
        {
            App.Make<IConfigManager>().Set("IsHeroAutoInstance", value);
            isHeroAutoInstance = value;

            IsHeroAutoInstanceInit = true;

            // With no hero the choice is only stored. With a hero, true starts auto fight in the
            // instance and false clears its AI.
            if (null != HKSpriteManager.GetInstance().Hero)
            {
                if (value)
                {
                    HKSpriteManager.GetInstance().Hero.ToAutoFightInInstance();
                }
                else
                {
                    HKSpriteManager.GetInstance().Hero.ClearAi();
                }
            }
        }
    }

    /// <summary>
    /// 玩家称号
    /// </summary>
    public static bool GameSetting_PlayerTitle
    {
        get
        {
            if (!PlayerTitleInit)
            {
                PlayerTitle = App.Make<IConfigManager>().Get<bool>("IsHidePlayerTitle", false);
                PlayerTitleInit = true;
            }
            return PlayerTitle;
        }
        set
        {
            App.Make<IConfigManager>().Set("IsHidePlayerTitle", value);
            PlayerTitle = value;
            PlayerTitleInit = true;
        }
    }

    /// <summary>
    /// 自动释放技能
    /// </summary>
    public static bool IsAutoPlaySpell
    {
        get
        {
            if (!IsAutoPlaySpellInit)
            {
                // Defaults to true when nothing is stored.
                isAutoPlaySpell = App.Make<IConfigManager>().Get<bool>("IsAutoPlaySpell", true);
                IsAutoPlaySpellInit = true;
            }

            return isAutoPlaySpell;
        }
        set
        {
            App.Make<IConfigManager>().Set("IsAutoPlaySpell", value);
            isAutoPlaySpell = value;

            IsAutoPlaySpellInit = true;
        }
    }
	
	    /// <summary>
    /// 玩家姓名隐藏
    /// </summary>
    public static bool IsHidePlayerName
    {
        get
        {
            if (!IsHidePlayerNameInit)
            {
                isHidePlayerName = App.Make<IConfigManager>().Get<bool>("isHidePlayerName", false);
                IsHidePlayerNameInit = true;
            }

            return isHidePlayerName;
        }
        set
        {
            App.Make<IConfigManager>().Set("isHidePlayerName", value);
            isHidePlayerName = value;

            IsHidePlayerNameInit = true;
        }
    }

    /// <summary>
    /// 摄像头跟随的远近
    /// </summary>
    public static float CameraDistanceOffset
    {
        get
        {
            if (!CameraDistanceOffsetInit)
            {
                // The default 0.5 maps to zero camera offset in the setter.
                cameraDistanceOffset = App.Make<IConfigManager>().Get<float>("CameraDistanceOffset", 0.5f);
                CameraDistanceOffsetInit = true;
            }

            return cameraDistanceOffset;
        }
        set
        {
            App.Make<IConfigManager>().Set("CameraDistanceOffset", value);
            cameraDistanceOffset = value;

            CameraDistanceOffsetInit = true;

            // Centres the setting on 0.5 and scales by 3.2, applying the result equally to the
            // height and distance offsets: 0.5 gives 0, 1.0 gives 1.6 and 0 gives -1.6. Only the
            // setter moves the camera; reading the value does not.
            var offset = (value - 0.5f);
            var distance = offset * 3.2f;

            HKCameraManager.GetInstance().GetSmoothFollow().heightOffset = distance;
            HKCameraManager.GetInstance().GetSmoothFollow().distanceOffset = distance;
        }
    }

    /// <summary>
    /// 不显示其他玩家
    /// </summary>
    public static bool BanOtherPlayer
    {
        get
        {
            if (!BanOtherPlayerInit)
            {
                banOtherPlayer = App.Make<IConfigManager>().Get<bool>("BanOtherPlayer", false);
                BanOtherPlayerInit = true;
            }
            return banOtherPlayer;
        }
        set
        {
            // The setter only saves and caches the value, and nothing here hides players.
            App.Make<IConfigManager>().Set("BanOtherPlayer", value);
            banOtherPlayer = value;

            BanOtherPlayerInit = true;
        }
    }

    /// <summary>
    /// 音量大小
    /// </summary>
    public static float GameSetting_SFXVol
    {
        get
        {
            if (!SFXVolInit)
            {
                SFXVol = App.Make<IConfigManager>().Get<float>("AduioVolum", 1f);
                SFXVolInit = true;
            }
            return SFXVol;
        }
        set
        {
            App.Make<IConfigManager>().Set("AduioVolum", value);
            SFXVol = value;

            SFXVolInit = true;

            // Applies the volume to effect audio right away, with no 0 to 1 check as in the BGM
            // setter.
            HKAudio.SetAudioEffectVolum(value);
        }
    }

    /// <summary>
    /// 图像质量设置
    /// </summary>
    public static GameQualityLevel GameQuality
    {
        get
        {
            if (!GameQualityInit)
            {
                // Stored as an int with default 3 and cast to the enum, and the cast accepts any
                // stored integer.
                var v = App.Make<IConfigManager>().Get<int>("GameQuality", 3);
                gameQuality = (GameQualityLevel)v;
                GameQualityInit = true;
            }

            return gameQuality;
        }
        set
        {
            // Written back as an int so the getter's int read round-trips.
            App.Make<IConfigManager>().Set("GameQuality", (int)value);
            gameQuality = value;

            GameQualityInit = true;
        }
    }

    /// <summary>
    /// 打开那种类型菜单 0:默认 1:主城 2:战斗 3:手机或电部
    /// </summary>
    public static int SettingType
    {
        get
        {
            if (!SettingTypeInit)
            {
                settingType = App.Make<IConfigManager>().Get<int>("SettingType", 0);
                SettingTypeInit = true;
            }
            return settingType;
        }
        set
        {
            // Any int is accepted, so values outside 0 to 3 are stored as given.
            App.Make<IConfigManager>().Set("SettingType", value);
            settingType = value;
            SettingTypeInit = true;
        }
    }

    /// <summary>
    /// 自定义配置是否打开(暂时不用)
    /// </summary>
    public static bool GameSetting_CustomDefine
    {
        get
        {
            if (!CustomDefineInit)
            {
                CustomDefine = App.Make<IConfigManager>().Get<bool>("CustomSetting", false);
                CustomDefineInit = true;
            }
            return CustomDefine;
        }
        set
        {
            App.Make<IConfigManager>().Set("CustomSetting", value);
            CustomDefine = value;
            CustomDefineInit = true;
        }
    }
    #endregion

    /// <summary>
    /// 得到技能使用状态
    /// </summary>
    /// <param name="_spellKey">技能标识</param>
    public static bool GetSkillUseState(string _spellKey)
    {
        // Every call builds the key and reads config: e.g. hero id 1001 and spell key "fire" give
        // "1001_SkillUseState_fire", and a missing key reads as false.
        string key = HKSpriteManager.heroId + "_SkillUseState_" + _spellKey;
        bool state = App.Make<IConfigManager>().Get<bool>(key, false);
        if (!state)
            return false;
        else
            return true;
    }
}
