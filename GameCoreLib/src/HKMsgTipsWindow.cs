/*
 * Shows the game's tip overlays: a system message that scrolls right to left across a panel for a
 * set number of passes, item and text messages that rise and fade out, property gains that follow
 * a curved path, a power counter that counts upward, and a centred notice that fades in and out.
 * Rising and curved messages are pooled copies of hidden template objects, returned to the pool
 * when their tween ends. roleMsgLastShowTime lets callers space role messages. currPowerValue
 * tells the delayed power-hide timer whether a newer change has taken over. panel_size is read in
 * Start and must be set before any system message.
 */
using EZ_Pooling;
using GameCoreLib;
using System;
using UnityEngine;
using DG;
using DG.Tweening;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.Tips, LayerType = WindowLayerType.Tips)]
public class HKMsgTipsWindow : HKUIWindowBase {
    /** 飘字的展示时间 */
    public float sys_duration = 8;
    /** 系统消息界面 */
    public GameObject sys_panel_obj;
    /** 系统消息 */
    public UILabel sys_msg_txt;
    /** 角色信息 */
    public GameObject itemMsgClone;

    /// <summary>
    /// Hidden template for property-gain messages; SetRolePropertyChangeMsg spawns pooled copies of
    /// it.
    /// </summary>
    public GameObject propertyMsgClone;

    public UILabel labelChangePower; //战力数值文本框
    public GameObject g_PowerTips; //战力父节点，不逐帧修改战力文本所在的父节点
    public UILabel L_AddLabelChangePower;
    public UISprite[] spriteChangePower; //战力箭头
    public UnityEngine.ParticleSystem[] particleChangePower; //战力粒子特效
    /// <summary>
    /// Set by each delayed power display; HideChangePowerEffect compares it to decide whether its
    /// own display is still the current one.
    /// </summary>
    public long currPowerValue; //战力数值,用于保存每次战力变化前的数值

    public UILabel labelCommon;
    public GameObject commonObj;//在屏幕中央显示的普通提示
    public ParticleSystem commonMsgEffect;//提示粒子特效

    /// <summary>
    /// 展示时间
    /// </summary>
    private float roleMsgPlayTime = 2;
    /// <summary>
    /// 间隔时间
    /// </summary>
    private float roleMsgShowIntervalTime = 0.6f;
    /**  屏幕大小 */
    private Vector2 panel_size;

    /** 系统飘字信息正在展示 */
    public bool sysMsgIsView = false;

    /** 角色飘字信息正在展示 */
    public float roleMsgLastShowTime = 0;


    /// <summary>
    /// 生命周期方法 - Awake
    /// </summary>
    void Awake() {
        // Both templates stay inactive so only the pooled copies spawned from them are ever seen.
        this.itemMsgClone.gameObject.SetActive(false);
        this.propertyMsgClone.gameObject.SetActive(false);
    }

    /// <summary>
    /// 生命周期方法 - Start
    /// </summary>
    void Start() {
        UIPanel panel = this.sys_panel_obj.GetComponent<UIPanel>();
        // setSystemMsg uses this view size for the start and end points of the scroll; before
        // Start runs it is zero.
        this.panel_size = panel.GetViewSize();
    }

    /// <summary>
    /// 是否正在展示飘字消息
    /// </summary>
    /// <returns></returns>
    public bool hasSysMsgView() {
        return this.sysMsgIsView;
    }

    /// <summary>
    /// 是否正在展示飘字消息
    /// </summary>
    /// <returns></returns>
    public bool hasRoleMsgView() {
        // True for 0.6 seconds after SetRoleMsg or SetRolePropertyChangeMsg last ran, so a caller
        // can wait before showing the next one.
        return Time.time - this.roleMsgLastShowTime < this.roleMsgShowIntervalTime ? true : false;
    }

    /// <summary>
    /// 设置系统消息
    /// </summary>
    public void setSystemMsg(String msg, int loopCount, Action action) {
        HKAudioCommon.playSysMsg(0.3f);
        sysMsgIsView = true;
        // Each pass, including the last call with loopCount 0, plays the sound. When the passes
        // run out the flag is cleared and the panel is hidden, unless HKMsgTipsTools has a system
        // message waiting, in which case action runs instead.
        if (loopCount <= 0) {
            this.sysMsgIsView = false;
            if (HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().isWaitSysMsg() == false) {
                sys_panel_obj.gameObject.SetActive(false);
            } else {
                if (action != null) {
                    action();
                }
            }
        } else {
            //飘字的初始位置     
            this.sys_msg_txt.transform.localPosition = new Vector3(this.panel_size.x / 2, 0, 0);
            sys_msg_txt.text = msg;

            //飘字的目标位置
            Vector3 target = new Vector3(sys_msg_txt.width * -1 - this.panel_size.x / 2, 0, 0);
            // Travel is width + panel width, so duration grows with length. For a 400-wide text on
            // a 1280 panel: 1680 * 0.008 = 13.44 seconds.
            float t = (sys_msg_txt.width + panel_size.x) * (sys_duration / 1000);
            sys_panel_obj.SetActive(true);
            TweenPosition tp = TweenPosition.Begin(sys_msg_txt.gameObject, t, target, false);
            // TweenPosition.Begin reuses the tween component already on the label, so earlier
            // finish callbacks are cleared so they do not pile up.
            tp.onFinished.Clear();
            EventDelegate.Add(tp.onFinished, () => {
                // The closure decrements its own copy of loopCount and recurses, so every pass
                // restarts the scroll until the count reaches zero.
                loopCount--;
                setSystemMsg(msg, loopCount, action);
            }, true);
        }
    }

    /// <summary>
    /// 设置角色的飘字消息
    /// </summary>
    /// <param name="_msgObj"></param>
    public void SetRoleMsg(HKMsgObj _msgObj) {
        this.roleMsgLastShowTime = Time.time;
        // Each message is a pooled copy placed under the template's parent with the template's
        // scale and position. It is despawned when its rise ends.
        GameObject roleMsg = EZ_PoolManager.Spawn(this.itemMsgClone.transform, Vector3.zero, Quaternion.identity).gameObject;
        roleMsg.transform.parent = this.itemMsgClone.transform.parent;
        roleMsg.transform.localScale = this.itemMsgClone.transform.localScale;
        roleMsg.transform.localPosition = this.itemMsgClone.transform.localPosition;
        roleMsg.SetActive(true);
        /** 设置背景的透明度 */
        UIPanel rolePanel = roleMsg.GetComponent<UIPanel>();
        // Pooled objects may come back with an old alpha, so it is reset to fully opaque.
        rolePanel.alpha = 1;
        int itemId = _msgObj.itemId;
        // The template must have children named des, title, icon and bg; a missing one makes
        // GetComponent run on null.
        UILabel des = roleMsg.transform.FindChild("des").GetComponent<UILabel>();
        UILabel title = roleMsg.transform.FindChild("title").GetComponent<UILabel>();
        UISprite icon = roleMsg.transform.FindChild("icon").GetComponent<UISprite>();
        UISprite bg = roleMsg.transform.FindChild("bg").GetComponent<UISprite>();

        des.color = Color.white;
        if (itemId > 0) {
            string soundName = string.Empty;
            string value = string.Empty;
            string imageString = string.Empty;//图片的字符串

            string nameAndQuality = string.Empty;//名字以及品质的组合

            // For the listed ids the count is wrapped in NGUI colour markup and a matching pick-up
            // sound is chosen. Every other item gets a plain " +count" and the generic sound.
            if (_msgObj.itemId == 1311) {
                soundName = "Sound_UI_Pick_Up_Gold";
                value = " [F3AF49FF]+" + _msgObj.itemCount + "[-]";
            } else if (_msgObj.itemId == 1312 || _msgObj.itemId == 1319 || _msgObj.itemId == 7514 || _msgObj.itemId == 1320) {
                soundName = "Sound_UI_Pick_Up_Diamond";
                value = " [F3AF49FF]+" + _msgObj.itemCount + "[-]";
            } else if (_msgObj.itemId == 1318) {
                value = " [F3AF49FF]+" + _msgObj.itemCount + "[-]";
                soundName = "Sound_UI_Pick_Up_item";
            } else {
                soundName = "Sound_UI_Pick_Up_item";
                value = " +" + _msgObj.itemCount;
            }

            HKAudio.Play(soundName, 1);
            des.gameObject.SetActive(true);
            title.gameObject.SetActive(true);
            icon.gameObject.SetActive(true);

            title.text = "[308f33]" + HKI18NDefine.Translate_91 + "[-]";
            des.pivot = UIWidget.Pivot.Left;
            des.alignment = NGUIText.Alignment.Left;
            des.width = 260;
            des.height = 44;

            des.transform.localPosition = new Vector3(-16f, -3.1f, 0);
            bg.width = 565;

            //根据itemId去查找所需数据
            if (string.IsNullOrEmpty(imageString)) {
                // When the item is not found, the icon name and the coloured name stay empty, and
                // des shows only the count.
                table_item_model itemObj = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(itemId);
                if (itemObj != null) {
                    imageString = itemObj.icon;
                    //名字和品质组合
                    nameAndQuality = HKFontColorDefine.ColoringByQuality(itemObj.name_i18n, itemObj.grade);
                }
            }

            // A non-empty msg replaces the name and count and clears the title. The icon is still
            // set from the item data.
            if (string.IsNullOrEmpty(_msgObj.msg)){
                des.text = nameAndQuality + value; //碎片提示
            } else {
                title.text = string.Empty;
                des.text = _msgObj.msg;
            }
            HKIconManager.SetImage(icon, HKAtlasDefine.ITEM_ICON_N, imageString, false); //碎片图片

        } else {
            // itemId 0 or below gives a text-only layout: no title or icon, with centred text as
            // wide as the 685 background.
            des.gameObject.SetActive(true);
            title.gameObject.SetActive(false);
            icon.gameObject.SetActive(false);
            des.pivot = UIWidget.Pivot.Center;
            des.alignment = NGUIText.Alignment.Center;
            bg.width = 685;
            des.width = 685;
            des.height = 44;
            des.transform.localPosition = new Vector3(0f, -3.1f, 0);
            des.text = _msgObj.msg;
        }

        //飘字最初的位置
        Vector3 s_localPos = new Vector3(0, 144);
        roleMsg.transform.localPosition = s_localPos;
        // Rises from y 144 to 288 over roleMsgPlayTime (2 s) with pixel snapping, then goes back
        // to the pool.
        Tweener t = roleMsg.transform.DOLocalMove(new Vector3(0, 288, roleMsg.transform.position.z), this.roleMsgPlayTime, true);
        t.OnComplete(() => {
            EZ_PoolManager.Despawn(roleMsg.transform);
        });
    }

    public void SetRolePropertyChangeMsg(HKMsgObj _msgObj) {
        this.roleMsgLastShowTime = Time.time;
        GameObject propertyMsg = EZ_PoolManager.Spawn(this.propertyMsgClone.transform, Vector3.zero, Quaternion.identity).gameObject;
        propertyMsg.transform.parent = this.propertyMsgClone.transform.parent;
        propertyMsg.transform.localScale = this.propertyMsgClone.transform.localScale;
        propertyMsg.transform.localPosition = this.propertyMsgClone.transform.localPosition;
        propertyMsg.SetActive(true);
        /** 设置背景的透明度 */
        UIPanel rolePanel = propertyMsg.GetComponent<UIPanel>();
        rolePanel.alpha = 1;


        UILabel PropertyLabel = propertyMsg.transform.FindChild("UILabel-Property").GetComponent<UILabel>();
        PropertyLabel.color = Color.white;

        HKAudio.Play("Sound_UI_Pick_Up_Diamond", 1);

        // p_key picks the display name of the property, shown as "name+value".
        var type = HKSpritePropertyDefine.GetPropertyType(_msgObj.p_key);

        PropertyLabel.text = type.keyname + "+" + _msgObj.p_value;
        PropertyLabel.gameObject.SetActive(true);

        /**飘字最初的位置*/
        Vector3[] paths = ElnoDex.HKBezierUtils.GetBezierPath(new Vector3(-200f, -100f, 0),
                                               new Vector3(-200f, 180f, 0),
                                               new Vector3(-360f, 180f, 0),
                                               Mathf.CeilToInt(10));
        // Follows the Bezier points produced from three control positions with 10 segments, moving
        // linearly for 1.6 seconds before being despawned.
        Tweener t = propertyMsg.transform.DOLocalPath(paths, 1.6f, PathType.Linear, PathMode.Full3D, 10, null).SetOptions(false, AxisConstraint.None,
           AxisConstraint.None); ;
        t.SetEase(Ease.Linear);
        t.OnComplete(() => {
            EZ_PoolManager.Despawn(propertyMsg.transform);
        });
    }


    public void setPowerChangeMsg(long _currPower, long _addPower, bool isAdd) {
        // Only gains are shown; a loss returns before anything is scheduled.
        if (isAdd == false) {
            return;
        }
        // Everything runs one second later. ResutPowerMsg first clears any earlier power display,
        // so the newest change takes over the widgets.
        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(1, () => {
            HKAudio.Play("Sound_UI_Fight_Value_Up", 1);

            this.ResutPowerMsg();
            HKAudioCommon.playSysMsg(0.3f);
            // Records which change owns the display, for the check in HideChangePowerEffect.
            this.currPowerValue = _currPower;

            if (null != this.g_PowerTips) {
                this.g_PowerTips.SetActive(true);  
            }
            this.labelChangePower.gameObject.SetActive(true);
            // isAdd is always true here, so index is the add-power entry for both the arrow sprite
            // and the particle.
            int index = isAdd ? (int)HKCustomDefine.LabelStringType.LabelStringAddPower : (int)HKCustomDefine.LabelStringType.LabelStringMinusPower;
            spriteChangePower[index].gameObject.SetActive(true);


            labelChangePower.text = _currPower + "";
            L_AddLabelChangePower.text = _addPower + "";
            // Counts the label from _currPower to _currPower + _addPower over 1.5 seconds. For
            // example 1000 with +250 ends at 1250.
            Tweener tweener = DOTween.To(() => _currPower,
                        x => {
                            labelChangePower.text = x + "";
                        },
                _currPower + _addPower, 1.5f);
            tweener.OnComplete(() => {
                HKDebug.Log("Over", "g");
            });
        
            UnityEngine.ParticleSystem particle = this.particleChangePower[index];
           
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(particle,true);
            this.HideChangePowerEffect(particle, index, _currPower);
        });
    }

    private void HideChangePowerEffect(UnityEngine.ParticleSystem particle, int index, long _currPower) {
        vp_Timer.In(2.5f, () => {
            // When a newer change has started within 2.5 seconds, currPowerValue differs and this
            // timer leaves the newer display alone.
            if (this.currPowerValue != _currPower) {
                return;
            }
            this.ResutPowerMsg();
            // Tells HKMsgTipsTools that the power display finished so it can send the next power
            // message it holds.
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendWaitPowerMsg();            
        });
    }


    /// <summary>
    /// 战力消息提示
    /// </summary>
    public void ResutPowerMsg() {
        if (null != this.g_PowerTips) {
            this.g_PowerTips.gameObject.SetActive(false);            
        }
        this.labelChangePower.gameObject.SetActive(false);
        // Expects at least two entries in spriteChangePower and particleChangePower; both arrows
        // and both effects are turned off.
        for (int i = 0; i < 2; i++) {
            this.spriteChangePower[i].gameObject.SetActive(false);
            UnityEngine.ParticleSystem particle = this.particleChangePower[i];
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(particle,false);
        }
    }

    public bool IsPlayPowerMsg(bool isAdd) {
        // For isAdd true it checks the minus-power arrow, and for false the add-power arrow. It
        // returns false while that arrow is showing.
        int index = isAdd ? (int)HKCustomDefine.LabelStringType.LabelStringMinusPower : (int)HKCustomDefine.LabelStringType.LabelStringAddPower;
        if (this.spriteChangePower[index].gameObject.activeInHierarchy) {
            return false;
        } else {
            return true;
        }
    }

    public void ShowCommonMsg(string _str, float _duration, Vector3 _pos_offSet) {
        // A notice already on screen makes this call do nothing; nothing is queued.
        if(true == this.commonObj.activeInHierarchy) {
            return;
        }

        this.ResutCommonMsg();
        this.labelCommon.text = _str;
        this.commonObj.transform.localPosition = _pos_offSet;
        this.commonObj.gameObject.SetActive(true);

        TweenAlpha tweenAlpha = TweenAlpha.Begin(this.commonObj, 0.5f, 1f);
        // TweenAlpha.Begin reuses the component on commonObj, so old callbacks are removed before
        // from is set to 0 for the fade-in.
        tweenAlpha.onFinished.Clear();
        tweenAlpha.from = 0;
        EventDelegate.Add(tweenAlpha.onFinished, () => {
            this.HideCommonObj(_duration);
        });
    }

    public void HideCommonMsgByWinType() {
        this.HideCommonMsg();
    }

    public void HideCommonMsg() {
        if(true == this.commonObj.activeInHierarchy) {
            this.ResutCommonMsg();
        }
    }

    private void HideCommonObj(float _duration) {
        // After _duration seconds it fades out over 0.5 seconds and then deactivates. A notice
        // lasts about _duration + 1 second in all.
        vp_Timer.In(_duration, () => {
            TweenAlpha tweenAlphaHide = TweenAlpha.Begin(this.commonObj, 0.5f, 0f);
            tweenAlphaHide.onFinished.Clear();
            tweenAlphaHide.from = 1f;
            EventDelegate.Add(tweenAlphaHide.onFinished, () => {
                this.ResutCommonMsg();
            });
        });
    }

    public void ResutCommonMsg() {
        this.commonObj.gameObject.SetActive(false);
    }
}
