/*
 * Sets up the hunt-kill scene on entry: it loads UI and the stage by id, enters the processing
 * state, places the hero and joins its room, then starts attack-message and position sending. Trap
 * reading and the enter request are handed to a 0.5 s delay, and the joystick panel to a 1 s
 * timer. Trap reading stores the hero's facing point in the static lookPoint and refills the drop
 * positions from the stage's ShenFu traps. Exit stops the two senders before the base exit runs.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// 猎杀战场 血腥之地场景
/// </summary>
public class HKScene_XueXingZhiDi : HKSceneStateBaseModel
{
    /// <summary>
    /// 英雄朝向
    /// </summary>
    public static Vector3 lookPoint;

    /// <summary>
    /// constructor 
    /// </summary>
    public HKScene_XueXingZhiDi()
    {
      
    }
    /// <summary>
    /// 进入血腥之地场景
    /// </summary>
    /// <param name="_nextName"></param>
    /// <param name="_loadEndEvent"></param>
    public override void EnterScene(string _nextName = null, Action _loadEndEvent = null)
    {
        base.EnterScene(_nextName, _loadEndEvent);
        HKDebug.Log("猎杀战场血腥之地场景");
        HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByFullPath("HKUI/Prefab/UI Root (3D)");
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenGuanQiaUI(1.5f);
        //加载血腥之地相关内容
        HKSingletonMonoBehaviour<HKGuanQiaPlay>.GetInstance().LordGuanQia(HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().xueXingGuanQiaId);
        // Switched only after LordGuanQia so the state applies to the stage just loaded.
        HKGuanQiaPlay.Instance.ToState(GuanQiaState.Procing);

        // Handed to DelayExecute rather than run here, so code later in this method, _loadEndEvent
        // included, should not expect lookPoint or the drop positions to be filled yet.
        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(0.5f, delegate
        {
            GuanqiaTrap();
            HKRequestManager.getInstance().HuntKillEnterScene();
        });
        HKAudio.PlayMusic("Sound_BGM_07");
        // The hero starts at the manager's stored position; GuanqiaTrap later turns it toward the
        // look point.
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.HKTransform.position = HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().SceneLieShaMiShiPostion;
        HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().SetRoomHeroData(true);
        //进入房间
        HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().ChangeRoomName(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id);
        //延迟打开摇杆面板
        vp_Timer.In(1f, delegate
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.JoyPanel, false);
        });
        HKSingletonMonoBehaviour<HKAttackMessageSendManager>.GetInstance().StartSendAttackMessage();
        // Enables position sending; ExitScene sets it back to false.
        HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().IsCanSendPostion = true;
        // Optional; when given, it runs at the end of the synchronous setup.
        if (_loadEndEvent != null)
        {
            _loadEndEvent();
        }
    }

    ///<summary>设置摄像机跟随目标位置 大小等参数</summary>
    private void setCamera()
    {
        // The follow target is derived from the hero's gameObject, so the hero must already exist.
        Transform cameraTarget = HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetCameraFloowTarget(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.gameObject);
        HKSmoothFollow hkFollow = HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow();
        hkFollow.distance = 8.12f;
        hkFollow.height = 6.69f;
        // Only called from GuanqiaTrap when a HeroLookPost trap exists; otherwise the camera keeps
        // its earlier settings.
        hkFollow.transform.localPosition = new Vector3(110f, 62f, 110f);
        hkFollow.transform.localEulerAngles = new Vector3(39.48483f, -130, -1.106221f);
        HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow().target = cameraTarget;
        HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetMainCamera().fieldOfView = 50f;
    }

    /// <summary>
    /// 退出血腥之地场景
    /// </summary>
    public override void ExitScene()
    {
        // Senders are stopped before the base exit, the reverse of their start in EnterScene.
        HKSingletonMonoBehaviour<HKAttackMessageSendManager>.GetInstance().StopSendAttackMessage();
        HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().IsCanSendPostion = false;
        base.ExitScene();
    }

    /// <summary>
    /// 处理场景相关的trap
    /// 英雄朝向处理
    /// 神符掉落位置处理
    /// </summary>
    private void GuanqiaTrap()
    {
        // Only the first HeroLookPost trap is used; with none, hero facing, power and camera stay
        // unchanged.
        List<HKTrapItem> list = HKSingletonMonoBehaviour<HKGuanQiaPlay>.GetInstance().GetTrap("HeroLookPost");
        if (list.Count > 0)
        {
            HKTrapItem trap = list[0];
            lookPoint = trap.transform.position;
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.HKTransform.LookAt(lookPoint);

            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.power = HKSpriteDefine.HKSpritePower.Scuffle;
            Transform heroTransform = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.HKTransform;
            // LookAt can pitch the hero toward a higher or lower point; keeping only the yaw, e.g.
            // (12, 75, 0) becomes (0, 75, 0), leaves the hero upright.
            heroTransform.eulerAngles = new Vector3(0, heroTransform.eulerAngles.y, 0);
            setCamera();
        }
        
        // Cleared before refilling so entries from an earlier stage load are not kept; existing
        // ShenFu buffs are cleared as well.
        HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().SceneXueXingDropPostion.Clear();
        HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().ClearAllBuffShenfu();

        list = HKSingletonMonoBehaviour<HKGuanQiaPlay>.GetInstance().GetTrap("ShenFu");
        for (int i = 0, len = list.Count; i < len; i++)
        {
            HKTrapItem trap = list[i];
            // Each ShenFu trap's position is stored under its trap id.
            HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().SceneXueXingDropPostion.Add(trap.id, trap.transform.position);
        }
    }
} // class HKScene_XueXingZhiDi
