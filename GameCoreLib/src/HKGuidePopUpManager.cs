/*
 * Drives the newbie-guide overlay: a full-screen mask, a text tip bubble, a pointing particle
 * effect, a joystick finger tween, a skip button and the reconnect dialog that lives in the same
 * prefab. The component is a persistent singleton: Awake stores it in `instance`, keeps it across
 * scene loads and hides everything, and GetInstance loads the guide root prefab when no instance
 * exists yet. Callers pass a `table_guide_newbie` row plus a world position. The Show* and
 * SetTipPosition methods then turn that into local-space placement using the row's anchor and
 * offset vectors. Every serialized reference must be assigned, because Awake already touches the
 * mask, skip button, finger, dialog and effect.
 */
using UnityEngine;

public class HKGuidePopUpManager : MonoBehaviour
{
        public static HKGuidePopUpManager instance;

        public GameObject m_maskObject;//屏蔽物体；
        public GameObject m_fontTipObject;//文字提示物体
        public UILabel m_fontTipLabel;//文字提示内容
        public UISprite m_fontBackSprite;
        public ParticleSystem m_tipEffect;//提示用的特效；
        public Camera m_uiCamera;
        public GameObject m_joyStickFinger;
        public GameObject m_skipObject;
        public HKUIReconnectDialogWindow reconnectDialogWin;//重新连接确认界面

        void Awake()
        {
            instance = this;
            // The object survives scene changes, so one overlay instance serves guides that cross
            // scenes.
            DontDestroyOnLoad(gameObject);
            HideAllObject();                //一开始就初始化隐藏整个物体；
        }


        /// <summary>
        /// 退出时隐藏
        /// </summary>
        public void HideAllObject()
        {
            m_maskObject.SetActive(false);
            m_skipObject.SetActive(false);
            HideJoyTip();
            // The reconnect dialog starts closed too, since it shares this prefab and is opened
            // only through OpenReconnectDialogWin.
            reconnectDialogWin.OnClose();
            PlayerEffest(false);                //关闭特效
        }

        void Start()
        {
            UIEventListener.Get(m_skipObject).onClick += SkipGuide;
        }

        /// <summary>
        /// 跳过引导
        /// </summary>
        /// <param name="_gameOjbect"></param>
        void SkipGuide(GameObject _gameOjbect)
        {
            // The skip button only broadcasts event 1112 with a null payload. It ends nothing here
            // itself, so the skip is handled by whoever listens for that id.
            HKEventSystem.getInstance().broadcastEvent(1112, null);
        }

        public static HKGuidePopUpManager GetInstance()
        {
            // Awake usually fills `instance`. This branch covers the first call before the prefab
            // exists: it is loaded through the guide manager, and the component is read from the
            // returned root.
            if (instance == null)
            {
                GameObject obj = HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().LoadRootGuide();        //读取预制；
                instance = obj.GetComponent<HKGuidePopUpManager>();         //取组件
            }
            return instance;
        }

        /// <summary>
        /// 显示遮罩并且设置自身UI层级
        /// </summary>
        /// <param name="_showOrHide"></param>
        /// <param name="_panelDepth"></param>
        public void ShowOrHideMask(bool _showOrHide, int _panelDepth = -2)
        {
            m_maskObject.SetActive(_showOrHide);
            // The mask object must carry a UIPanel. Its depth is set on every call, and the
            // default -2 is used when no depth is given.
            UIPanel panel = m_maskObject.GetComponent<UIPanel>();
            panel.depth = _panelDepth;
            // The flag sent is the inverse of the mask state: showing the mask sends false, hiding
            // it sends true.
            HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.Task_HideGuideEffect,!_showOrHide);
            
        }

        /// <summary>
        /// 来自摇杆的方法。  ----插入摇杆位置与他本身位置；
        /// </summary>
        /// <param name="_poisition"></param>
        /// <param name="_offset"></param>
        public void ShowJoyTip(Vector3 _poisition,Vector3 _offset)
        {
            TweenPosition tween = m_joyStickFinger.GetComponent<TweenPosition>();
            // The world position is turned into the finger's parent space, so the tween values
            // below are local coordinates.
            Vector3 changePosition = m_joyStickFinger.transform.parent.InverseTransformPoint(_poisition);
            if (tween!=null)
            {
                // The finger bounces 80 units above and below the target, moved sideways by
                // offset.x. offset.y and z are ignored, and z is forced to 0. Example: local
                // (100,50), offset.x 20 gives from (120,130,0) and to (120,-30,0).
                tween.from = new Vector3(changePosition.x, changePosition.y, 0f) + new Vector3(_offset.x, 80,0f);
                tween.to = new Vector3(changePosition.x, changePosition.y, 0f) + new Vector3(_offset.x, -80, 0f);
            }

            // The finger is shown even when no TweenPosition is attached; in that case it just
            // stays where it was.
            m_joyStickFinger.SetActive(true);
        }

        /// <summary>
        /// 隐藏来自摇杆
        /// </summary>
        public void HideJoyTip()
        {
            m_joyStickFinger.SetActive(false);
        }

        /// <summary>
        /// 调整字体提示物体显隐
        /// </summary>
        public void ShowOrHideFontTip(bool _showOrHide)
        {
            m_fontTipObject.SetActive(_showOrHide);
        }


        /// <summary>
        /// 显示摇杆提示，从副本返回主城遥感提示
        /// </summary>
        /// <param name="_guideNewBie"></param>
        /// <param name="_position"></param>
        public void ShowJoyStickFingerTip(table_guide_newbie _guideNewBie, Vector3 _position)
        {
            ShowJoyTip(_position, _guideNewBie.highlight_offeset_v3);               //显示引导提示；
            ShowFontTips(_guideNewBie, _position);
        }

        /// <summary>
        /// 文字提示物体配置。
        /// </summary>
        public void ShowFontTips(table_guide_newbie _guideNewBie, Vector3 _position)
        {
            table_guide_newbie guideNewBie = _guideNewBie;
            // An empty localized tip hides the bubble and returns early, so neither positioning
            // nor audio happens for that row.
            if (string.IsNullOrEmpty(guideNewBie.tip_font_i18n))
            {
                HKDebug.Log("策划让我没话说。。。");
                ShowOrHideFontTip(false);
                return;
            }
            string currSceneName = HKToolsUtil.GetCurrentSceneNameByRuntime();
            if (currSceneName == "HKScene_Experience")
            {
                // In the HKScene_Experience scene the skip button is hidden whenever a tip is
                // shown.
                m_skipObject.SetActive(false);
            }
            ShowOrHideFontTip(true);
            m_fontTipLabel.text = guideNewBie.tip_font_i18n;
            Vector3 anchorOffset = Vector3.zero;         //锚点偏移
            int width = m_fontBackSprite.width;
           
            // Only the two listed anchor strings shift the bubble, by one background width. Any
            // other value leaves the shift at zero.
            switch (guideNewBie.anchor)
            {
                case "Anchor_Left":
                    anchorOffset = new Vector3(-width, 0, 0);
                    break;
                case "Anchor_Right":
                    anchorOffset = new Vector3(width, 0, 0);
                    break;
            }

            // The world position is set first, and the anchor and row offsets are then added in
            // local space. Example: width 200, Anchor_Left, offset_v3 (10,5,0), local after
            // placement (0,0,0) gives (-190,5,0).
            m_fontTipObject.transform.position = _position;
            Vector3 tempV3 =m_fontTipObject.transform.localPosition;
            m_fontTipObject.transform.localPosition = tempV3 + anchorOffset + guideNewBie.offset_v3;
            if (!string.IsNullOrEmpty(guideNewBie.audio_effect))
            {
                HKAudio.PlayGuildSFX(guideNewBie.audio_effect);
            }
        }

        /// <summary>
        /// 设置tip位置
        /// </summary>
        /// <param name="_guideNewBie"></param>
        /// <param name="_position"></param>
        public void SetTipPosition(table_guide_newbie _guideNewBie, Vector3 _position)
        {
            table_guide_newbie guideNewBie = _guideNewBie;
            HKDebug.Log("播放特效。。。");
            // The effect keeps its current z, so only x and y follow the target.
            m_tipEffect.transform.position = new Vector3(_position.x, _position.y,
                m_tipEffect.transform.position.z);
            // Only the x and y of highlight_offeset_v3 are added, in local space, after the world
            // placement.
            m_tipEffect.transform.localPosition = m_tipEffect.transform.localPosition +
                                                  new Vector3(guideNewBie.highlight_offeset_v3.x, guideNewBie.highlight_offeset_v3.y, 0);
            PlayerEffest(true);
        }

        /// <summary>
        /// 播放，停掉特效；
        /// </summary>
        /// <param name="_showOrHide"></param>
        public void PlayerEffest(bool _showOrHide)
        {
            if (_showOrHide)
            {
                // The flag is passed through as the second argument, and the third argument is
                // always false.
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(m_tipEffect, true, false);
            }
            else
            {
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(m_tipEffect, false, false);
            }
            
        }

        /// <summary>
        /// 重连显示
        /// </summary>
        /// <param name="_type"></param>
        public void OpenReconnectDialogWin(HKUIReconnectDialogDefine.ReconnectDialogType _type)
        {
            reconnectDialogWin.OnOpen(_type);
        }
}
