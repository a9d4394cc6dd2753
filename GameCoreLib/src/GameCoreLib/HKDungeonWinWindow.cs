/*
 * Shows the dungeon victory screen: it poses the hero and main camera at the level's three
 * "shengli" trap points, then fills the battle time, score, raided gold and enemy summary labels.
 * On open, SetCamera runs at once, and its result picks the delay before the shared callback runs.
 * That callback freezes every monster's behaviour, plays the wind effect and calls ShowResult.
 * ShowResult reads its values from the HKDungeonNetData and HKGuanQiaPlay singletons, so they must
 * be filled before the window opens. The backdrop click and the back button both close this window
 * and open DungeonMessageWindow.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameHotfix.Framework.HKScript;

namespace GameCoreLib
{
    [HKUITypeDefine(WindowType = HKUIDefine.WindowType.Dungeon_Win, LayerType = WindowLayerType.PrimaryWindow)]
    public class HKDungeonWinWindow : HKUIWindowBase
    {
        public ParticleSystem m_windEffect;

        public UILabel m_battleTimeLabel;
        public UILabel m_scoreLabel;      
        public UILabel m_GetCoinNumLabel;

        public UILabel m_playerInfo;
        public GameObject m_closeLayerObject;
        public UIButton backBtn;

        /// <summary>
        /// The backdrop click and the back button are wired to handlers that do the same thing, so
        /// either one leaves the result screen the same way.
        /// </summary>
        void Start()
        {
            UIEventListener.Get(m_closeLayerObject).onClick += CloseLayer;
            EventDelegate.Add(backBtn.onClick, BtnClick);
        }
        /// <summary>
        /// Closes this window before opening the message window, so the two are never open at the
        /// same time.
        /// </summary>
        void BtnClick()
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.Dungeon_Win, true);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.DungeonMessageWindow, false);
        }
        private void CloseLayer(GameObject _gameObject)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.Dungeon_Win, true);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.DungeonMessageWindow, false);
        }

        /// <summary>
        /// The result is shown after a delay of 2 when the victory pose was set up, and 0 when
        /// SetCamera failed. This gives the pose time to show before the labels fill in.
        /// </summary>
        public override void OnOpen()
        {
            base.OnOpen();

            bool _succed = SetCamera();

            HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute((_succed ? 2 : 0), (HKToolsUtil.DelayExecuteHandle)(() =>
            {
                Dictionary<string, HKSpriteMonsterL> monsterDic = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().monsters;
                foreach (var value in monsterDic.Values)
                {
                    // Null entries and monsters without a Behavior are skipped. Every other
                    // monster is stopped, so nothing moves behind the result panel.
                    if (value != null && value.Behavior != null)
                        value.Behavior.Enable = false;
                }
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(m_windEffect, true, false);
                ShowResult();
            }));

        }

        /// <summary>
        /// Score is 5 on a win and 0 otherwise. The gold label reads m_attackGetGoldCount directly.
        /// All colours use NGUI colour tags, where "[-]" returns to the previous colour.
        /// </summary>
        private void ShowResult()
        {
            float battleTime = HKGuanQiaPlay.Instance.data.PassTime;
            // PassTime is truncated to whole units before formatting, for example 95.7 becomes 95.
            m_battleTimeLabel.text = "[99ade5]Battle duration      [1ecd9b]" + CommonTools.GetTimeStr((int)battleTime) + "[-]";

            // 胜利
            bool _win = HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().m_battleResult;
            HKDungeonAttackData _attackData = HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().m_dungeonAttackData;
            int _level = _attackData.m_dungeonLevel;
            table_dungeon_model _dungeonModel = DataBaseManager<HKDungeonModelManager, table_dungeon_model>.GetInstance().GetDungeOnModelByLevel(_level);
            // 房间数
            int _allRoomNum = _dungeonModel.open_room_count;
            // 击退的数值
            int _defeatRoomNum = HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().DefeatRoomNum();
            // 计算积分
            int _attackPointNum = _win ? 5 : 0;
            m_scoreLabel.text = "[99ade5]Pts.:      [1ecd9b]" + _attackPointNum;

            // 拿到的钱
            int _getGold = HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().m_attackGetGoldCount;
            m_GetCoinNumLabel.text = "[99ade5]Gold raided:      [1ecd9b]" + HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().m_attackGetGoldCount;

            // Translate_180 is filled placeholder by placeholder: {0} gets the player name in
            // green, then {1} the enemy level, {2} the VIP level and {3} the league.
            string _enemyInfo = HKI18NDefine.Translate_180.Replace("{0}", ("[1ecd9b]" + _attackData.m_playerName + "[-]"));
            _enemyInfo = _enemyInfo.Replace("{1}", _attackData.m_enemyLevel.ToString());
            _enemyInfo = _enemyInfo.Replace("{2}", _attackData.m_enemyVipLevel.ToString());
            string _leagueName = _attackData.m_leagueName;
            // A null or empty league name falls back to XuetongWu, so {3} is never left blank.
            if (string.IsNullOrEmpty(_leagueName)) _leagueName = HKI18NDefine.XuetongWu;
            _enemyInfo = _enemyInfo.Replace("{3}", _leagueName);
            m_playerInfo.text = "[99ade5]" + _enemyInfo + "[-]";
        }

        /// <summary>
        /// Needs "shengli" traps at indices 0, 1 and 2. If any is missing it logs and returns
        /// false, after the hero has already been resumed but before anything is moved. Otherwise
        /// the hero stands at trap 0 facing trap 1, and the camera takes trap 2's position and
        /// local rotation.
        /// </summary>
        private bool SetCamera()
        {
            // 展示的英雄需要恢复。
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.ResumeHuman();


            int _winCamera = 0;
            HKTrapItem _winCamera1 = HKGuanQiaPlay.Instance.GetTrap("shengli", _winCamera);
            HKTrapItem _winCamera2 = HKGuanQiaPlay.Instance.GetTrap("shengli", _winCamera + 1);
            HKTrapItem _winCamera3 = HKGuanQiaPlay.Instance.GetTrap("shengli", _winCamera + 2);

            if (_winCamera1 == null || _winCamera2 == null || _winCamera3 == null)
            {
                HKDebug.Error("当前关卡没有设置胜利坐标.", "iphone6");
                return false;
            }

            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.ActionPlayAction.PlayActionByName("STATE_OTHER.Win", 0f, 0f);
            Vector3 _pos = _winCamera3.transform.position;


            HKDebug.LogMagenta("CameraPos1 = " + _pos.ToString(), "HKDEBUG");
            HKHeroL _human = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;

            _human.HKTransform.position = _winCamera1.transform.position;
            _human.HKTransform.LookAt(_winCamera2.transform);


            HKSmoothFollow _smoothFollow = HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow();
            // Smooth follow is turned off so it does not pull the camera away from the fixed
            // victory view set below.
            _smoothFollow.enabled = false;

            Camera _mainCamera = HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetMainCamera();
            float _far = _mainCamera.farClipPlane;
            _mainCamera.fieldOfView = 30f;
            _mainCamera.farClipPlane = 2000f;
            _mainCamera.transform.position = _winCamera3.transform.position;
            _mainCamera.transform.localRotation = _winCamera3.transform.localRotation;


            Vector3 _pos2 = _mainCamera.transform.position;


            HKDebug.LogMagenta("CameraPos2 = " + _pos2.ToString(), "HKDEBUG");
            return true;
        }

        /// <summary>
        /// Labels are cleared so that a later open does not show the old result during the delay
        /// before ShowResult runs.
        /// </summary>
        public override void OnClose()
        {
            m_battleTimeLabel.text = string.Empty;
            m_scoreLabel.text = string.Empty;
            m_GetCoinNumLabel.text = string.Empty;

            m_playerInfo.text = string.Empty;
            base.OnClose();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }
    }
}
