/*
 * Holds the state of the King of War activity on a singleton MonoBehaviour: the current countdown
 * phase, each phase's length and start time, the winner's appearance and the reward ids.
 * SetCountDown records a phase length in seconds together with Time.time. GetCountDown and
 * GetTimeTick then return the pair for the current phase, so a caller can work out the time left.
 * In the activity scene, SetSceneModel shows one of two things under HKScene_KingOfWar.FirstModel:
 * the reward weapon while no winner name is set, or a model of the winner built from GetSpriteData
 * and UpdateCloth. roleModel and playerL stay alive between calls, so each rebuild first clears
 * the previous ones.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using DG.Tweening;
using System;

//活动的持有对象不销毁

public class HKKingOfWarDataManager : HKSingletonMonoBehaviour<HKKingOfWarDataManager> {

    //需要等级
    public int lv_limit;

    /// <summary>
    /// 以服务器开始计时
    /// </summary>
    public int open_time = 300;
    /// <summary>
    /// Time.time (seconds since startup) stored when SetCountDown last set open_time; read back
    /// through GetTimeTick.
    /// </summary>
    public float open_time_tick;

    /// <summary>
    /// 创建活动进入状态报名时间
    /// </summary>
    public int sign_up_time_limit;
    public float sign_up_time_tick;

    /// <summary>
    /// 战斗时间
    /// </summary>
    public int fight_time_limit;
    public float start_fight_time_tick;

    //复活次数
    public int reviveCount;

    /// <summary>
    /// Chooses which limit and tick pair GetCountDown and GetTimeTick return; within this class
    /// only SetCountDown writes it.
    /// </summary>
    public HKCustomDefine.王者纷争计时阶段 time_type;

    //活动开启时间
    public string time_range;

    #region  最终胜利者信息

    //赢家职业
    public int winner_player_occ;
    //最终胜利的名字
    public string winner_player_name;
    //赢家衣橱头像
    public string winner_avatar;             //衣橱中服装列表
    //赢家翅膀
    public int winner_wing_id;
    //赢家神兵
    public int winner_shenbing_id;
    
    //王者纷争称号id
    public int reward_title_id;
    //王者纷争神兵id
    public int reward_shen_bing_id;     //神兵

    #endregion

    //玩家杀戮记录*****从服务器端获取
    public string last_killer_msg = string.Empty;

    public Dictionary<int, int> win_reward;
    public Dictionary<int, int> enter_reward;

    //场景内人数
    public int scene_player_num;
    //已得分数
    public int fight_score;

    /// <summary>
    /// Records the phase and its length, then stamps the start with Time.time. For the fight phase
    /// it also applies GameSetting's per-scene settings when the current scene passes
    /// CommonTools.IsInCannotChangeSetScene. For any other enum value, only time_type changes and
    /// no limit or tick is touched.
    /// </summary>
    public void SetCountDown(HKCustomDefine.王者纷争计时阶段 _time_type, int _time)
    {
        time_type = _time_type;
        switch (time_type)
        {
            case HKCustomDefine.王者纷争计时阶段.活动开启倒计时:
                open_time = _time;
                open_time_tick = Time.time;
                break;
            case HKCustomDefine.王者纷争计时阶段.报名倒计时:
                sign_up_time_limit = _time;
                sign_up_time_tick = Time.time;
                break;
            case HKCustomDefine.王者纷争计时阶段.战斗倒计时:
                fight_time_limit = _time;
                start_fight_time_tick = Time.time;
                string sceneName = HKToolsUtil.GetCurrentSceneNameByRuntime();
                if (CommonTools.IsInCannotChangeSetScene(sceneName))
                {
                    CatLib.App.Make<GameCoreLib.GameSetting>().ChangeSetForScene(sceneName, true);
                }
                break;

        }

    }

    /// <summary>
    /// Returns the full length stored for the current phase, not the time left. It returns 0 for
    /// any enum value outside the three cases.
    /// </summary>
    public int GetCountDown()
    {

        int countDown = 0;

        switch (time_type)
        {
            case HKCustomDefine.王者纷争计时阶段.活动开启倒计时:
                countDown = open_time;
                break;
            case HKCustomDefine.王者纷争计时阶段.报名倒计时:
                countDown = sign_up_time_limit;
                break;
            case HKCustomDefine.王者纷争计时阶段.战斗倒计时:
                countDown = fight_time_limit;
                break;
        }


        return countDown;
    }

    /// <summary>
    /// Returns the start stamp matching GetCountDown's phase, or 0 for any other value; time left
    /// is then limit minus (Time.time minus this tick).
    /// </summary>
    public float GetTimeTick()
    {
        float tick_time = 0;

        switch (time_type)
        {
            case HKCustomDefine.王者纷争计时阶段.活动开启倒计时:
                tick_time = open_time_tick;
                break;
            case HKCustomDefine.王者纷争计时阶段.报名倒计时:
                tick_time = sign_up_time_tick;
                break;
            case HKCustomDefine.王者纷争计时阶段.战斗倒计时:
                tick_time = start_fight_time_tick;
                break;
        }
        return tick_time;
    }

    /// <summary>
    /// Sets the same pair as SetCountDown's sign-up case but leaves time_type unchanged, so
    /// GetCountDown reports it only while time_type already selects sign-up.
    /// </summary>
    public void Begin_SignIn(int limit_time)
    {
        sign_up_time_limit = limit_time;
        sign_up_time_tick = Time.time;
    }

    /// <summary>
    /// Same as SetCountDown's fight case without changing time_type and without the scene-settings
    /// call.
    /// </summary>
    public void Begin_Fight(int limit_time)
    {
        fight_time_limit = limit_time;
        start_fight_time_tick = Time.time;
    }

    /// <summary>
    /// Does nothing outside the King of War scene; otherwise chooses between the reward weapon and
    /// the winner model by whether winner_player_name is empty.
    /// </summary>
    public void SetSceneModel()
    {
        if (!CommonTools.IsInKIngOfWarScene())
        {
            return;
        }

        // With no winner, any earlier winner model is destroyed at once and the weapon is loaded
        // in its place.
        if (string.IsNullOrEmpty(winner_player_name))
        {
            if (roleModel != null)
            {
                GameObject.DestroyImmediate(roleModel);
            } 
            //显示王者神兵
            SetShenbing();
        }
        else
        {
            // The weapon model is only hidden, not destroyed, when a winner is shown.
            if (shenbing_model != null)
            {
                shenbing_model.SetActive(false);
            }

            if (roleModel != null)
            {
                GameObject.DestroyImmediate(roleModel);
            }
            

            HKSpriteData spriteData = new HKSpriteData();
            GetSpriteData(ref spriteData);

            // Recovers the old component's events before playerL is pointed at the new model's
            // component.
            if (null != playerL)
            {
                playerL.SafeRecoverEvent();
            }

            // If the loader returns null, the method stops here and no winner is shown.
            roleModel = GetGameObjectByOcc(winner_player_occ);
            if (roleModel != null)
            {
                playerL = roleModel.GetComponent<HKPlayerL>();
                if (playerL == null)
                {
                    playerL = roleModel.AddComponent<HKPlayerL>();
                }
                // playerL must be set before UpdateCloth, which calls
                // playerL.EquipStoneFXShowOrHide.
                playerL.Data = spriteData;

                UpdateCloth(spriteData);

                playerL.ui = HKSpriteUI.AddSpriteUI(playerL);
                playerL.ui.HideXueTiao(true);

                // Places the winner under FirstModel 0.75 units up, scaled 1.8 on every axis and
                // turned 180° about Y.
                roleModel.transform.parent = HKScene_KingOfWar.FirstModel.transform;
                roleModel.transform.localPosition = new Vector3(0f, 0.75f, 0f);
                roleModel.transform.localScale = new Vector3(1.8f, 1.8f, 1.8f);
                roleModel.transform.localEulerAngles = new Vector3(0f, 180f, 0f);

                playerL.GetComponent<CharacterController>().enabled = false;

                // HKDontDestroy is added only when the model lacks it, so it is never added twice.
                if (roleModel.GetComponent<HKDontDestroy>() == null)
                {
                    roleModel.AddComponent<HKDontDestroy>();
                }
            }
        }
    }

    GameObject shenbing_model;
    /// <summary>
    /// Loads each model path in the reward item's avatar string and places it under FirstModel with
    /// the same transform. shenbing_model ends up referencing the last one loaded, so SetSceneModel
    /// hides only that model.
    /// </summary>
    private void SetShenbing()
    {
        table_item_model itemDate = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(reward_shen_bing_id);

        // For example, "a&b" yields two paths, so two models are loaded and stacked at the same
        // spot.
        List<string> str_list = new List<string>(itemDate.avatar.Split('&'));

        table_weapon_3d_show weaponShow = DataBaseManager<HKtable_weapon_3d_show, table_weapon_3d_show>.GetInstance().GetDataInfo(HKSingletonInst<DeityWeaponWindowData>.GetInstance().GetDeityWeaponInfo().id);

        string[] pos = weaponShow.postion.Split('#');
        string[] rot = weaponShow.rotition.Split('#');
        // int.Parse throws FormatException if the table's scale field is not an integer.
        int scale = int.Parse(weaponShow.scale);


        HKSpriteDefine.HKPlayerState occ = (HKSpriteDefine.HKPlayerState)itemDate.occupation_limit;

        str_list.ForEach(s =>
        {
            shenbing_model = HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByFullPath(s);
            if (shenbing_model.GetComponent<ShenBingAniControllerManager>() == null)
            {
                shenbing_model.AddComponent<ShenBingAniControllerManager>();
            }
            shenbing_model.transform.parent =HKScene_KingOfWar.FirstModel.transform;
            shenbing_model.transform.localPosition = new Vector3(0f, 3f, 0f);
            shenbing_model.transform.localScale = new Vector3(1.8f, 1.8f, 1.8f);
            shenbing_model.transform.localEulerAngles = new Vector3(-16f, 62f, -81f);


        });
    }

    /// <summary>
    /// 得到玩家基本信息
    /// </summary>
    /// <param name="spriteData"></param>
    public void GetSpriteData(ref HKSpriteData spriteData)
    {
        // Fills only the winner's name, occupation, avatar, wing and weapon; level, gems, VIP,
        // power and the rest are set to zero or empty.
        spriteData.id = 0;
        spriteData.m_name_i18n = winner_player_name;
        spriteData.occupation = winner_player_occ;
        spriteData.level = 0;
        spriteData.avatarid = winner_avatar;
        spriteData.GemLevel = 0;
        spriteData.StrengthenLevel = 0;
        spriteData.fashion = string.Empty;
        spriteData.VipLevel = 0;
        spriteData.WingId = winner_wing_id;
        spriteData.WingGridIndex = 0;
        spriteData.power = 0L;
        spriteData.PeeragLevel = 0;
        spriteData.DeityWeapon = reward_shen_bing_id;
    }

    /// <summary>
    /// 更新衣橱
    /// </summary>
    /// <param name="_data"></param>
    private void UpdateCloth(HKSpriteData _data)
    {
        // Shows the wing from _data, then dresses the model in the clothes whose ids are listed in
        // winner_avatar. It then applies the gem effect using the GemLevel of 0 set in
        // GetSpriteData and plays the animator state when an Animator exists.
        if (null != roleModel && null != _data)
        {
            HKPlayerL.WingShowOrHide(roleModel.transform, new HKWingItemData(_data.WingId, _data.WingGridIndex, true, _data.occupation), true, true);

            // Ids are comma-separated; for example, "1001,,1002" looks up 1001 and 1002.
            string[] _avatar = winner_avatar.Split(',');

            if (_avatar == null)
            {
                HKDebug.Log("王者纷争 PK之王没有装备", "g", "HKDEBUG");
            }

            var _clothes = new List<table_item_model>();
            for (int i = 0; i < _avatar.Length; i++)
            {
                var _id = _avatar[i];
                // Skips empty entries from doubled or trailing commas; a non-numeric entry makes
                // int.Parse throw, and an id with no table row is dropped.
                if (string.IsNullOrEmpty(_id)) { continue; }
                var _clothInfo = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(int.Parse(_id));
                if (_clothInfo != null) { _clothes.Add(_clothInfo); }
            }
            HKClothManager.ChangeCloth(roleModel, _clothes.ToArray(), (HKSpriteDefine.HKPlayerState)(winner_player_occ), winner_shenbing_id);
        

            playerL.EquipStoneFXShowOrHide(roleModel.transform, _data.GemLevel, true);

            if (roleModel.GetComponent<Animator>() != null)
            {
                roleModel.GetComponent<Animator>().Play("STATE_OTHER.Siut");
            }
        }
    }

    /// <summary>
    /// Maps the occupation to its avatar name and returns whatever the sprite loader returns for
    /// that path.
    /// </summary>
    private GameObject GetGameObjectByOcc(int _occ)
    {
        GameObject go = null;

        string ghostName = HKSpriteManager.GetAvatarNameByOcc((HKSpriteDefine.HKPlayerState)_occ);
        go = HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByFullPath(ghostName);

        return go;
    }


    /// <summary>
    /// The winner model currently shown; it is destroyed before each rebuild in SetSceneModel.
    /// </summary>
    public GameObject roleModel;

    /// <summary>
    /// Kept so the next SetSceneModel can call SafeRecoverEvent on the previous component.
    /// </summary>
    private HKPlayerL playerL;
}
