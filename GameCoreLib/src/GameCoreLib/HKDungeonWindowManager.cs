/*
 * Drives the dungeon main window. Start wires the buttons, sets the treasure bar to gold and
 * diamond, and listens for Dugeon_Match_Back so the match button text stays current. OnOpen
 * returns to the menu layout and refreshes the unlock button and the hot message labels.
 * Sub-panels are shown by OpenLayer, keyed on the clicked object's name. Matching first checks the
 * daily limit and the diamond cost, then sends the request. The global listener is removed in
 * OnDestroy, and closing sets m_changeingScene before broadcasting ExitScene.
 */
using CatLib;
using ElnoDex;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace GameCoreLib
{
    [HKUITypeDefine(WindowType = HKUIDefine.WindowType.DungeonWindow, LayerType = GameCoreLib.WindowLayerType.PrimaryWindow)]
    public class HKDungeonWindowManager : HKUIWindowBase, HKGuideCommpant
    {
        public GameObject m_menuObject;
        public GameObject m_modelDeployObject;
        public GameObject m_common1_Top;
        public GameObject m_rankListObject;
        public GameObject m_scoreListObject;
        public GameObject m_matchPlayerObject;
        public GameObject m_findPlayerButton;
        public GameObject m_findPlayerByNameLayer;
        public GameObject m_battleInfoObject;
        public GameObject m_mercenInfoObject;
        public GameObject m_mercenListInfoObject;
        public UIButton m_matchButton;
        public GameObject m_rankListInfoButton;
        public GameObject m_scoreListButton;
        public GameObject m_gatherButton;
        public UIButton m_battleInfoButton;
        public UIButton Button_Close;
        public GameObject m_effectPanel;
        public GameObject m_trapOuputDesLayer;
        public GameObject m_mercenListObject;
        public GameObject m_upgradeObject;
        /// <summary>
        /// Fixed label slots. UpdateMessageLabel fills them by index from the hot message list and
        /// hides the slots left over.
        /// </summary>
        public List<UILabel> m_messageList = new List<UILabel>();

        public HKTreaSureManager treasureManager;
        public UIButton m_unlockButton; //开启地牢
        public UIButton m_attackButton; //攻打匹配到的对手

        void Start()
        {
            UIEventListener.Get(m_rankListInfoButton).onClick += ClickSomeButton;
            UIEventListener.Get(m_scoreListButton).onClick += ClickSomeButton;
            EventDelegate.Add(m_matchButton.onClick, MatchEnemy);
            EventDelegate.Add(m_battleInfoButton.onClick, GetBattleInfo);
            UIEventListener.Get(m_gatherButton).onClick += GatherOfAll;
            EventDelegate.Add(Button_Close.onClick, CloseLayer);
            // Assigns with "=" rather than "+=", so this replaces any handler already set on that
            // listener.
            UIEventListener.Get(m_findPlayerButton).onClick = FindPlayer;
            EventDelegate.Add(m_unlockButton.onClick, () => HKRequestManager.getInstance().DungeonUnlock());
            // The enemy id is read when the button is clicked, so it uses whatever match data
            // arrived most recently.
            EventDelegate.Add(m_attackButton.onClick, () => HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance()
                .DungeonAttack(HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().m_dungeonMatchData.m_enemyId, 0));

            // The list is cleared first, so only Gold and Diamond appear, whatever the prefab
            // held, before Refresh redraws the bar.
            treasureManager.treasureDefineList.Clear();
            treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Gold);
            treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Diamond);
            treasureManager.Refresh();
            treasureManager.transform.localPosition = new Vector3(550f, -360f, 0f);

            // The listener is keyed to this window and removed in OnDestroy. Each match reply
            // re-runs RefreshMatchButtonLabel.
            App.Make<IEventComponent>().AddGlobleEventListener(this, HKDispatcherEventDefine.Dugeon_Match_Back, (_on) =>
            {
                RefreshMatchButtonLabel();
            });

            RefreshMatchButtonLabel();
        }

        public override void OnOpen()
        {
            base.OnOpen();

            HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, gameObject, GetType().FullName);

            // Cleared on every open. CloseLayer sets it back to true when leaving.
            HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().m_changeingScene = false;

            OpenLayer("Menu");
            RefreshUnlockButton();
            UpdateMessageLabel();
            UpdateRedPoint();

            HKSingletonMonoBehaviour<HKDragCellitemManager>.GetInstance().AddModelInDungeon(1);
            HKSingletonMonoBehaviour<HKMenuButtonTipsManager>.GetInstance().RemoveTipsByType(HKModuleDefine.moduleType.Dungeon, null);
        }



        /// <summary>
        /// Names come from ClickSomeButton, which passes the clicked GameObject's name, so they
        /// must match the object names exactly. "Menu" shows the menu and top bar and hides every
        /// sub-panel. Each other case only turns its own panel on without hiding the rest.
        /// "ModelDeploy" and unknown names change nothing.
        /// </summary>
        public void OpenLayer(string _stringName)
        {
            switch (_stringName)
            {
                case "Button_Match":
                    {
                        m_matchPlayerObject.SetActive(true);
                    }
                    break;
                case "Menu":
                    {
                        m_menuObject.SetActive(true);
                        m_common1_Top.SetActive(true);
                        m_matchPlayerObject.SetActive(false);
                        m_rankListObject.SetActive(false);
                        m_battleInfoObject.SetActive(false);
                        m_mercenInfoObject.SetActive(false);
                        m_scoreListObject.SetActive(false);
                        m_findPlayerByNameLayer.SetActive(false);
                    }
                    break;
                case "ModelDeploy":
                    break;
                case "Button_RankList":
                    {
                        m_rankListObject.SetActive(true);
                    }
                    break;
                case "Button_BattleInfo":
                    {
                        m_battleInfoObject.SetActive(true);
                    }
                    break;
                case "CheckInfo_Mercen":
                    {
                        m_mercenInfoObject.SetActive(true);
                    }
                    break;
                case "Button_ScoreList":
                    {
                        m_scoreListObject.SetActive(true);
                    }
                    break;
                default:
                    {

                    }
                    break;
            }
        }


        /// <summary>
        /// The unlock button shows while the dungeon has no level yet (not opened).
        /// </summary>
        public void RefreshUnlockButton()
        {
            // Visible exactly when the player's own dungeon level is 0.
            m_unlockButton.gameObject.SetActive(HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().m_dungeonDataMyself.m_HKDungeonBaseData.m_dungeonLevel == 0);
        }

        private void GatherOfAll(GameObject _gameObject)
        {
        }

        private void FindPlayer(GameObject _gameObject)
        {
            m_findPlayerByNameLayer.SetActive(true);
        }


        /// <summary>
        /// Three cases are checked in order. At the daily maximum it shows Translate_177. With a
        /// diamond cost above 0 it shows the cost, red when Hero.Data.Diamond is below it and green
        /// otherwise. Otherwise it shows the free matches left, for example a free max of 3 with 1
        /// used shows 2. The button needs a child named "Label_1".
        /// </summary>
        void RefreshMatchButtonLabel()
        {
            UILabel _label1 = m_matchButton.transform.FindChild("Label_1").GetComponent<UILabel>();

            bool _maxMatch = HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().MaxMatch();
            if (_maxMatch)
            {
                _label1.text = "[99ade5]" + HKI18NDefine.Translate_177;
                return;
            }

            int _diamond = HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().m_matchDiamond;
            if (_diamond > 0)
            {
                string _colorStr = "[d53448]";

                // 当前有多少钻石？
                int _nowHave = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.Diamond;
                if (_nowHave >= _diamond)
                    _colorStr = "[1ecd9b]";

                _label1.text = "[99ade5](" + HKI18NDefine.Translate_178.Replace("{0}", _colorStr + _diamond + "[-]") + ")";
                return;
            }

            int _todayMatchNum = HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().m_todayMatchNum;
            int _todayFreeMatchMax = DataBaseManager<HKCountDiamondModelManager, table_count_diamond>.GetInstance().GetDungeonFreeMatchMax();
            _label1.text = "[99ade5](" + HKI18NDefine.Translate_179.Replace("{0}", "[1ecd9b]" + (_todayFreeMatchMax - _todayMatchNum) + "[-]") + ")";
        }


        /// <summary>
        /// At the daily maximum a one-button dialog appears and no request is made. Otherwise the
        /// code goes straight to MatchPlayer with a yes answer.
        /// </summary>
        void MatchEnemy()
        {
            // 今天的匹配达到最大次数不可匹配对手。
            bool _maxMatch = HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().MaxMatch();
            if (_maxMatch)
            {
                HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openoOneButtonDialogWindow(null, "No more matching for today", null);
                return;
            }


            int _diamond = HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().m_matchDiamond;
            string _text = string.Empty;
            if (_diamond > 0)
            {
                _text = string.Format(HKI18NDefine.Translate_3, HKNumberUtil.ItemValueFormat(_diamond));
            }
            else
            {
                int _todayMatchNum = HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().m_todayMatchNum;
                int _todayFreeMatchMax = DataBaseManager<HKCountDiamondModelManager, table_count_diamond>.GetInstance().GetDungeonFreeMatchMax();
                _text = string.Format("Match with this player? \n Free chance [2FDCD6]{0}[-]/[2FDCD6]{1}[-]", _todayFreeMatchMax - _todayMatchNum, _todayFreeMatchMax);
            }


            MatchPlayer(true, null);
        }

        /// <summary>
        /// Does nothing unless _isYes. The cost is checked against GetAllDiamond; with a cost of 0
        /// the check passes for any non-negative total. Too few diamonds shows Translate_63 instead
        /// of sending the request.
        /// </summary>
        void MatchPlayer(bool _isYes, object param)
        {
            if (_isYes)
            {
                int _costDiamond = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.GetAllDiamond();
                int _needDiamond = HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().m_matchDiamond;
                if (_costDiamond < _needDiamond)
                {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.Translate_63, 0);
                    return;
                }

                HKRequestManager.getInstance().DungeonMatchEnemy(0);
            }
        }


        void ClickSomeButton(GameObject _clickObject)
        {
            string _gameObjectName = _clickObject.name;
            OpenLayer(_gameObjectName);
        }


        void GetBattleInfo()
        {
            HKRequestManager.getInstance().DungeonBattleData();
        }

        /// <summary>
        /// Slot i is shown only when hot message i exists and its Key finds a table_dungeon_label.
        /// Label type 1 gets orange text and the green tab sprite, and any other type gets light
        /// green text and the red tab sprite. Value becomes the "x{n}" count. For example, 2
        /// messages and 4 slots leave slots 2 and 3 hidden.
        /// </summary>
        public void UpdateMessageLabel()
        {
            List<KeyValuePair<int, int>> _dungeonHotMessageList = HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().m_hotMessageList;
            for (int i = 0; i < m_messageList.Count; i++)
            {
                UILabel _label = m_messageList[i];
                if (i < _dungeonHotMessageList.Count)
                {
                    table_dungeon_label _model = DataBaseManager<HKDungeonLabelDataManager, table_dungeon_label>.GetInstance().GetDunongeLabelItemById(_dungeonHotMessageList[i].Key);


                    if (_model != null)
                    {

                        _label.gameObject.SetActive(true);
                        string _colorInfo = _model.label_type == 1 ? "[ff8948]" : "[8fffd1]";
                        _label.text = string.Format("{0}{1}[-]", _colorInfo, _model.label_name_i18n);

                        // Each slot needs a child named "Label_MessageNum", or this line throws.
                        UILabel _num = _label.transform.FindChild("Label_MessageNum").GetComponent<UILabel>();
                        _num.text = string.Format("[C7E8EF]x{0}[-]", _dungeonHotMessageList[i].Value);

                        UISprite _spr = _label.GetComponentInChildren<UISprite>();

                        if (_spr != null)
                        {
                            string _na = _model.label_type == 1 ? "DC_UI_Com_yeqian_Green" : "DC_UI_Com_yeqian_Red";
                            HKIconManager.SetImage(_spr, HKAtlasDefine.Dungeon_ICON_N, _na, false);
                        }

                    }
                    else
                    {
                        _label.gameObject.SetActive(false);
                    }
                }
                else
                {
                    _label.gameObject.SetActive(false);
                }
            }
        }

        public void UpdateRedPoint()
        {
        }

        /// <summary>
        /// The flag is set before the broadcast, so ExitScene handlers already see the scene change
        /// in progress.
        /// </summary>
        void CloseLayer()
        {
            HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().m_changeingScene = true;
            HKEventSystem.getInstance().broadcastEvent((int)HKDispatcherEventDefine.ExitScene, null);
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            App.Make<IEventComponent>().RemoveGlobleEventListener(this, HKDispatcherEventDefine.Dugeon_Match_Back);
        }

        public void GuideProgress(HKGuideBaseData _baseData)
        {
        }
        public void GuideClear()
        {
        }
    }
}
