// HKKingOfWarWindow
using UnityEngine;
using System.Collections.Generic;
using GameCoreLib;
using System.Linq;
using System;

/// <summary>
/// Modal window for the KingOfWar activity. On open it requests init data from the server. The init
/// reply fills the labels and the reward slots, starts the countdown and shows either the winner's
/// model or an artifact model. When the countdown ends, it requests init data again, so the window
/// keeps refreshing itself while open.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.KingOfWarWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKKingOfWarWindow : HKUIWindowBase, HKGuideCommpant
{
    public UIButton backBtn;
    public UILabel lvLimitLabel;
    public UILabel timeLimitLabel;
    public List<HKItemFace> winRewardList;
    public List<HKItemFace> enterRewardList;

    public HKTitlePerfabItemObject titleComp;			//称号
    public UILabel avatarNameLabel;
    public UILabel winTipLabel;

    public UILabel timeTypeLabel;
    public UILabel countDownLabel;
    public UIButton entryBtn;

    public HKUIParticleComponent avatar;
    public Transform avatarContainer;
    /// <summary>
    /// Winner model loaded in GetAvatar. It is kept between refreshes and reused when the winner's
    /// occupation has not changed.
    /// </summary>
    GameObject avatar_model;
    /// <summary>
    /// Artifact model shown when there is no winner. It holds the last model loaded by
    /// DelayUpdateShenBing.
    /// </summary>
    GameObject shenbing_model;
    /// <summary>
    /// Occupation the current avatar_model was loaded for. GetAvatar compares it to decide whether
    /// to reload.
    /// </summary>
    HKSpriteDefine.HKPlayerState avatar_occ;

    /// <summary>
    /// Timer component created on first use in ShowCountDown and reused after that, so repeated
    /// refreshes do not stack timers on the label.
    /// </summary>
    HKSimpleTimer ticks = null;

    /// <summary>
    /// Title id taken from the win rewards in SetData and read by ShowAvatar. If no reward carries
    /// a title, it keeps its earlier value, starting at 0.
    /// </summary>
    int title_id;

    #region 新手引导
    void HKGuideCommpant.GuideClear()
    {
    }
    void HKGuideCommpant.GuideProgress(HKGuideBaseData _baseData)
    {
    }
    #endregion

    void Awake()
    {
        // Both buttons share one handler, and OnBtnClick uses UIButton.current to tell which one
        // was pressed.
        EventDelegate.Add(backBtn.onClick, OnBtnClick);
        EventDelegate.Add(entryBtn.onClick, OnBtnClick);

        SetTitle(HKModuleDefine.moduleType.KingOfWar);
    }

    protected override void RegisterEvent()
    {
        base.RegisterEvent();
        // SetData runs only once the server's init reply arrives. Opening the window alone does
        // not fill any labels.
        OnEvent(HKDispatcherEventDefine.Global_KingOfWar_Data_Init_Back_Event, (obj) => { 
            SetData();
        });
        OnEvent(HKDispatcherEventDefine.Global_KingOfWar_Time_Back_Event, (obj) => { 
            //计时
            ShowCountDown();
        });
    }

    public override void OnOpen()
    {
        base.OnOpen();

        // Stops the repeating pose animation left over from an earlier opening before new data
        // starts it again.
        CancelInvoke("ShowPose");

        HKRequestManager.getInstance().ReqKingOfWarInit();
    }

    void SetData()
    {
        lvLimitLabel.text = string.Format("At least Lv. {0}", HKSingletonMonoBehaviour<HKKingOfWarDataManager>.GetInstance().lv_limit);
        timeLimitLabel.text = HKSingletonMonoBehaviour<HKKingOfWarDataManager>.GetInstance().time_range;

        //奖励
        var winReward = DataBaseManager<HKActivityWZFZManager, table_activity_wzfz>.GetInstance().GetData(1).winReward;
        // Rewards beyond the number of slots are skipped. Slots beyond the number of rewards keep
        // whatever they showed before.
        for (int i = 0; i < winReward.Count; i++)
        {
            if (i < winRewardList.Count)
            {
                winRewardList[i].SetData(winReward[i].Key, winReward[i].Value);

                // The win reward whose item kind is 38 supplies the title id through its
                // kind_param, and int.Parse throws if that value is not numeric.
                if (winRewardList[i].itemModel.kind == 38)
                {
                    title_id = int.Parse(winRewardList[i].itemModel.kind_param);
                }
            }
        }
        var rewards = DataBaseManager<HKActivityWZFZManager, table_activity_wzfz>.GetInstance().GetData(1).rewards;
        for (int i = 0; i < rewards.Count; i++)
        {
            if (i < enterRewardList.Count)
            {
                enterRewardList[i].SetData(rewards[i].Key, rewards[i].Value);
            }
        }

        // ShowAvatar must run after the reward loop, because it reads the title_id set there.
        ShowCountDown();
        ShowAvatar();
    }

    /// <summary>
    /// 显示倒计时
    /// </summary>
    public void ShowCountDown()
    {
        var myTimeType = HKSingletonMonoBehaviour<HKKingOfWarDataManager>.GetInstance().time_type;

        switch (myTimeType)
        {
            case HKCustomDefine.王者纷争计时阶段.活动开启倒计时:
                timeTypeLabel.text = "Unlock Countdown";
                break;
            case HKCustomDefine.王者纷争计时阶段.报名倒计时:
                timeTypeLabel.text = "Registration Countdown";
                break;
            case HKCustomDefine.王者纷争计时阶段.战斗倒计时:
                timeTypeLabel.text = "Battle Countdown";
                break;
        }

        //按钮状态
        if (HKSingletonMonoBehaviour<HKKingOfWarDataManager>.GetInstance().time_type == HKCustomDefine.王者纷争计时阶段.报名倒计时)
        {
            // Registration phase: all button tints are white and the button is in the Normal
            // state, so the player can enter.
            entryBtn.disabledColor = new Color(1, 1, 1, 1);
            entryBtn.hover = new Color(1, 1, 1, 1);
            entryBtn.pressed = new Color(1, 1, 1, 1);
            entryBtn.defaultColor = new Color(1, 1, 1, 1);
            entryBtn.SetState(UIButtonColor.State.Normal, true);
        }
        else
        {
            // Any other phase: every tint becomes (0,1,1,1) and the button is set to Disabled.
            // Clicks are still handled by phase in OnBtnClick.
            entryBtn.disabledColor = new Color(0, 1, 1, 1);
            entryBtn.hover = new Color(0, 1, 1, 1);
            entryBtn.pressed = new Color(0, 1, 1, 1);
            entryBtn.defaultColor = new Color(0, 1, 1, 1);
            entryBtn.SetState(UIButtonColor.State.Disabled, true);
        }

        //倒计时
        if (ticks == null)
        {
            // The timer writes straight into countDownLabel, and is created only once per window
            // instance.
            ticks = countDownLabel.gameObject.AddComponent<HKSimpleTimer>();
            ticks.label = countDownLabel;
        }
        // The remaining time subtracts the seconds since the server time was recorded. For
        // example, a countdown of 600 recorded at Time.time 100 and shown at 130 starts at 600 -
        // (130 - 100) = 570.
        ticks.Begin(HKSingletonMonoBehaviour<HKKingOfWarDataManager>.GetInstance().GetCountDown() - (Time.time - HKSingletonMonoBehaviour<HKKingOfWarDataManager>.GetInstance().GetTimeTick()));
        // On timeout the window asks for init data again, which leads back through SetData and
        // ShowCountDown into the next phase.
        ticks.onTimeOut = (t) =>
        {
            Debug.Log("倒计时结束");
            HKRequestManager.getInstance().ReqKingOfWarInit();
        };
    }

    public override void OnClose()
    {
        base.OnClose();

        // Stops the 10-second pose loop so it does not keep running on a hidden model.
        CancelInvoke("ShowPose");

		DataBaseManager<HKJingJiChangDataManager,table_xianxue_rank_reward>.GetInstance().ResetJingjichangWinSingleItemRed(HKModuleDefine.moduleType.KingOfWar);
    }

    void OnBtnClick()
    {
        // UIButton.current is the button whose onClick is firing, and both buttons route here.
        UIButton btn = UIButton.current;
        if (btn == backBtn)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.KingOfWarWindow, true);
        }
        else if (btn == entryBtn)
        { 
            //进入场景
            var myTimeType = HKSingletonMonoBehaviour<HKKingOfWarDataManager>.GetInstance().time_type;

            switch (myTimeType)
            {
                // Only the registration phase sends an entry request. The other two phases show a
                // message instead.
                case HKCustomDefine.王者纷争计时阶段.活动开启倒计时:
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Survival Match is starting at 20:30!");
                    break;
                case HKCustomDefine.王者纷争计时阶段.报名倒计时:
                    HKRequestManager.getInstance().ReqKingOfWarEntryScene();
                    break;
                case HKCustomDefine.王者纷争计时阶段.战斗倒计时:
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Registration is closed, unable to enter");
                    break;
            }
        }
    }

    /// <summary>
    /// 加载并显示人物
    /// </summary>
    public void ShowAvatar()
    {
        // Uses the title_id from SetData, so the shown title matches the last win reward list.
        titleComp.SetTitlePerfab(title_id, 0.7f);
        var titleModel = DataBaseManager<HKTitleDataManager, table_title_name_data>.GetInstance().GetTitleModelById(title_id);
        if (titleModel != null)
        {
            winTipLabel.text = string.Format("[B5C9E5]At the end of battle\tthe last survivor will become [-][FFE500]{0}[-]", titleModel.title_name_i18n);
        }

        if (string.IsNullOrEmpty(HKSingletonMonoBehaviour<HKKingOfWarDataManager>.GetInstance().winner_player_name)) 
        {
            //PK之王没有，替换为神兵模型
            DelayUpdateShenBing();
        }
        else
        {
            DelayUpdateCloth();
        }

        // A non-empty winner name shows the winner in their outfit through DelayUpdateCloth.
        // Otherwise the artifact model is shown through DelayUpdateShenBing. The container is
        // activated in either case.
        avatarContainer.gameObject.SetActive(true);
    }

    /// <summary>
    /// 获取主角形象
    /// </summary>
    public void GetAvatar()
    {
        // The model is loaded again only when the winner's occupation changes; otherwise it is
        // reactivated.
        if (avatar_model != null && avatar_occ == (HKSpriteDefine.HKPlayerState)HKSingletonMonoBehaviour<HKKingOfWarDataManager>.GetInstance().winner_player_occ)
        {
            avatar_model.SetActive(true);
            return;
        }
        // The old model is deactivated and destroyed before a model for the new occupation is
        // loaded.
        if (avatar_model != null)
        {
            avatar_model.SetActive(false);
            GameObject.Destroy(avatar_model);
        }
        // Stored before loading so the next call can compare against it.
        avatar_occ = (HKSpriteDefine.HKPlayerState)HKSingletonMonoBehaviour<HKKingOfWarDataManager>.GetInstance().winner_player_occ;

        //获取avatar名
        string avatarName = HKSpriteManager.GetAvatarNameByOcc((HKSpriteDefine.HKPlayerState)HKSingletonMonoBehaviour<HKKingOfWarDataManager>.GetInstance().winner_player_occ);

        avatar_model = HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByFullPath(avatarName);
        if (avatar_model != null)
        {
            // The scale is 220, or 240 when the local hero's occupation is 100. This checks the
            // local hero's occupation, not the winner's.
            float fScale = 220;

            if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation == 100)
            {
                fScale = 240;
            }

            avatar_model.transform.parent = avatarContainer;
            // The model is placed under avatarContainer at a fixed local offset and rotated 180
            // degrees about Y.
            avatar_model.transform.localPosition = new Vector3(0, -334, 0);
            avatar_model.transform.localScale = new Vector3(fScale, fScale, fScale);
            avatar_model.transform.localEulerAngles = new Vector3(0, 180, 0);
        }

        // The whole container is handed to the particle component as a draggable role model at
        // scale 1. The winner's animator controller is then set on the loaded model.
        if(avatar !=  null)
        {
            avatar.SetNativeModel(avatarContainer.gameObject, NativeModelType.RoleModel, (GameObject _o) => { })
                .SetLocalScale(1f)//缩放
                .SetLocalPos(0, 0f, 1000)//设置位置
                .SetLocalEulerAngles(0, 0, 0)
                .SetDrag(true);
            //播放动作
            RuntimeAnimatorController mAnimator = HKSingletonMonoBehaviour<HKAniControllerManager>.GetInstance().GetActOrMainCityControllerByOcc(true, HKSingletonMonoBehaviour<HKKingOfWarDataManager>.GetInstance().winner_player_occ) as RuntimeAnimatorController;
            var animatorComp = avatar_model.GetComponent<Animator>();
            if (animatorComp != null)
            {
                animatorComp.runtimeAnimatorController = mAnimator;
            }
        }
    }

    /// <summary>
    /// 延迟更换衣服
    /// </summary>
    void DelayUpdateCloth()
    {
        //隐藏神兵模型
        if (shenbing_model != null) shenbing_model.SetActive(false);

        //不是神兵，则显示玩家模型
        string myAvatar = HKSingletonMonoBehaviour<HKKingOfWarDataManager>.GetInstance().winner_avatar;

        //修改名字
        avatarNameLabel.text = HKSingletonMonoBehaviour<HKKingOfWarDataManager>.GetInstance().winner_player_name;

        // A missing outfit string becomes empty, so Split below gives a single empty entry and no
        // items.
        if (string.IsNullOrEmpty(myAvatar))
        {
            HKDebug.Log("王者纷争 PK之王没有装备", "g", "HKDEBUG");
            myAvatar = string.Empty;
        }

        string[] avatar_ids = myAvatar.Split(',');
        if (avatar_ids == null)
        {
            HKDebug.Log("王者纷争 PK之王没有装备", "g", "HKDEBUG");
        }

        List<table_item_model> avatarItems = new List<table_item_model>();
        // Empty entries are skipped and unknown ids are dropped. For example, "101,,205," keeps
        // only items 101 and 205 if both exist, and a non-numeric entry makes Int32.Parse throw.
        for (int i = 0; i < avatar_ids.Length; i++)
        {
            string avatarId = avatar_ids[i];
            if (String.IsNullOrEmpty(avatarId))
            {
                continue;
            }

            table_item_model avatarItem = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(Int32.Parse(avatarId));

            if (avatarItem != null)
                avatarItems.Add(avatarItem);
        }

        //替换时装
        DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().ReplaceFashionEquip(ref avatarItems);

        //获取avatar
        GetAvatar();

        //显示翅膀
        var curWingItemData = HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().GetWingItemById(HKSingletonMonoBehaviour<HKKingOfWarDataManager>.GetInstance().winner_wing_id);
        // Wings and clothes are applied to avatar_model, so GetAvatar must run first to load or
        // reuse it.
        HKPlayerL.WingShowOrHide(avatar_model.transform, curWingItemData, true, true);

        //更换衣服
        HKClothManager.ChangeCloth(avatar_model, avatarItems.ToArray(), (HKSpriteDefine.HKPlayerState)HKSingletonMonoBehaviour<HKKingOfWarDataManager>.GetInstance().winner_player_occ, HKSingletonMonoBehaviour<HKKingOfWarDataManager>.GetInstance().winner_shenbing_id);

        avatar.RefershSortOrder();
        if (avatar_model.GetComponent<Animator>() != null)
        {
            // Plays the pose once right away. InvokeRepeating below then replays it every 10
            // seconds.
            avatar_model.GetComponent<Animator>().Play("STATE_OTHER.Siut");
        }

        CancelInvoke("ShowPose");
        // CancelInvoke first makes sure only one repeating ShowPose runs, even when data refreshes
        // several times.
        InvokeRepeating("ShowPose", 0, 10f);
    }


    void ShowPose()
    {
        if (avatar_model.GetComponent<Animator>() != null)
        {
            avatar_model.GetComponent<Animator>().Play("STATE_OTHER.Siut");
        }
    }

    void DelayUpdateShenBing()
    {
        //隐藏玩家模型，显示神兵模型
        if (avatar_model != null) avatar_model.SetActive(false);
        if (shenbing_model != null) shenbing_model.SetActive(true);

        avatarNameLabel.text = "Transmo. Artifacts";

        table_item_model item = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(HKSingletonMonoBehaviour<HKKingOfWarDataManager>.GetInstance().reward_shen_bing_id);

        // The item's avatar field can list several model paths separated by '&'. Each path is
        // loaded in the loop below.
        List<string> avatars = new List<string>(item.avatar.Split('&'));
        var 变神查看配置 = DataBaseManager<HKtable_weapon_3d_show, table_weapon_3d_show>.GetInstance().GetDataInfo(HKSingletonInst<DeityWeaponWindowData>.GetInstance().GetDeityWeaponInfo().id);
        // The rotation and scale come from the 3D show config of the current deity weapon. The
        // rotation needs three '#'-separated values, or indexing rPar fails.
        string[] mpar = 变神查看配置.postion.Split('#'), rPar = 变神查看配置.rotition.Split('#');
        int mScale = int.Parse(变神查看配置.scale);
        var occ = (HKSpriteDefine.HKPlayerState)item.occupation_limit;

        // Each path overwrites shenbing_model, so after the loop the field holds only the last
        // model loaded.
        avatars.ForEach((s) => {
            //加载神兵
            shenbing_model = HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByFullPath(s);
            if (shenbing_model.GetComponent<ShenBingAniControllerManager>() == null)
                shenbing_model.AddComponent<ShenBingAniControllerManager>();

            Vector3 mShowPos = Vector3.zero;
            // The display position depends on the item's occupation limit. Any other occupation
            // keeps Vector3.zero.
            if (occ == HKSpriteDefine.HKPlayerState.Warrior)
            {
                mShowPos = new Vector3(-110, -120, 3000);
            }
            else if (occ == HKSpriteDefine.HKPlayerState.Assassin)
            {
                mShowPos = new Vector3(128, 50, 3000);
            }
            else if (occ == HKSpriteDefine.HKPlayerState.MoWu)
            {
                mShowPos = new Vector3(-110, -140, 3000);
            }

            // Adds a ping-pong bob of 50 units downward, with a 1-second delay and a 1-second
            // duration. For a Warrior it moves between (-110,-120,3000) and (-110,-170,3000).
            TweenPosition tMove = shenbing_model.AddComponent<TweenPosition>();
            tMove.from = mShowPos;
            tMove.to = new Vector3(mShowPos.x, mShowPos.y - 50, mShowPos.z);
            tMove.style = UITweener.Style.PingPong;
            tMove.delay = 1;
            tMove.duration = 1;
            tMove.PlayForward();

            if (shenbing_model != null && avatar != null)
            {
                // The callback destroys the object it receives, and the model is not draggable,
                // unlike the winner view.
                avatar.SetNativeModel(shenbing_model, NativeModelType.RoleModel, (GameObject _o) =>
                {
                    GameObject.Destroy(_o);
                })
                .SetLocalScale((float)mScale)//缩放
                .SetLocalPos(mShowPos)//设置位置
                .SetLocalEulerAngles(float.Parse(rPar[0]), float.Parse(rPar[1]), float.Parse(rPar[2]))
                .SetDrag(false);
            }
        });
    }
}
