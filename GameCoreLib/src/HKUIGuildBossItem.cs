/*
 * Draws one guild boss chapter slot: its title, the reward icons of its highest level, a locked or
 * open view, a progress bar and a 3D monster model. SetData stores the config row that every other
 * member reads, so it must be called first. With the default _isOpen true it only switches to the
 * locked view and draws no model. With false it calls SetProgress at once. SetProgress can also be
 * called later from outside to show the real state. Whether the chapter is open is read from
 * HKGuildNetData on each query, not cached here.
 */
using System;
using UnityEngine;

public class HKUIGuildBossItem : MonoBehaviour
{
    public UILabel labelChapter;

    public GameCoreLib.HKUINativeComponent nativeComponent;

    public GameObject openObj;

    public UISlider sliderProgress;
    public UILabel labelProgress;

    public GameObject lockObj;

    public HKUIItem[] rewardRewards;


    /// <summary>
    /// Config row set by SetData; IsOpen, SetProgress and both Show3DModel overloads dereference
    /// it.
    /// </summary>
    private table_guild_boss_config currData;

    /// <summary>
    /// Asks HKGuildNetData again on every read, so the answer follows the latest network data for
    /// this chapter.
    /// </summary>
    public bool IsOpen
    {
        get
        {
            return HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().GuildBossIsOpen(currData.chapter_id);
        }
    }

    public void SetData(table_guild_boss_config _data, bool _isOpen = true)
    {
        currData = _data;

        // When _isOpen is true the slot is forced to the locked view and the progress and model
        // are left for a later SetProgress call. When it is false, progress and model are
        // refreshed now.
        if (!_isOpen)
        {
            SetProgress();
        }
        else
        {
            ChangeObj(false);
        }

        var strChapter = string.Format("[c7e9ef]Chapter {0}", currData.chapter_id);

        labelChapter.text = string.Format("{0} {1}", strChapter, currData.chapter_name_i18n);

        // The reward icons come from the chapter's highest-level config row, parsed with '#' and
        // '|' as separators, not from the row passed in.
        var maxLevel = DataBaseManager<HKGuildBossConfigManager, table_guild_boss_config>.GetInstance().GetMaxLevelByChapter(currData.chapter_id);

        CommonTools.SetRewardItems(CommonTools.ParseItemConfigNoOcc(maxLevel.reward_items, '#', '|'), rewardRewards, HKUIDefine.WindowType.GuildBossWindow);
    }

    public table_guild_boss_config GetCurrData()
    {
        return currData;
    }

    public void SetProgress()
    {
        // The open and locked objects are toggled to match the current open state before either
        // branch runs.
        ChangeObj(IsOpen);

        if (IsOpen)
        {
            //设置进度
            var chapterLevel = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().GetShowLevelByChapter(currData);
            HKGuildDefine.SetGuildBossProgress(currData.chapter_id, chapterLevel, labelProgress, sliderProgress);

            // A shown level of 0 falls back to level 1, so 0 draws level 1's model and 4 draws
            // level 4's. A locked chapter always shows level 1.
            Show3DModel(chapterLevel != 0 ? chapterLevel : 1);
        }
        else
        {
            Show3DModel(1);
        }

    }

    private void ChangeObj(bool _isOpen)
    {
        lockObj.gameObject.SetActive(!_isOpen);
        openObj.gameObject.SetActive(_isOpen);
    }

    private void Show3DModel(int _levelId)
    {
        Show3DModel(currData.chapter_id, _levelId);
    }
    
    /// <summary>
    /// Looks up the config row for this chapter and level pair, then parses its position and angle
    /// strings as '#'-separated Vector3 values. It adds the monster model through HKSpriteManager
    /// and hands it to nativeComponent with a callback that destroys the object passed to it.
    /// Scale, position and angles come from that row, and dragging is turned off.
    /// </summary>
    public void Show3DModel(int chapterId, int _levelId)
    {
        var levelConfig = DataBaseManager<HKGuildBossConfigManager,table_guild_boss_config>.GetInstance().GetDataById(chapterId, _levelId);

        var scenePos = CommonTools.parseParamVector3(levelConfig.ui_list_postion, '#');

        var model = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddMonsterToUI(levelConfig.monster_model_id);

        nativeComponent.SetNativeModel(model, GameCoreLib.NativeModelType.RoleModel, _o =>
        {
            UnityEngine.Object.Destroy(_o);
        }).SetLocalScale(levelConfig.ui_list_scale)
                       .SetLocalPos(scenePos)
                       .SetLocalEulerAngles(CommonTools.parseParamVector3(levelConfig.ui_angle, '#'))
                       .SetDrag(false);
    }
}
