/*
 * Wraps an NGUI UIButton with click sounds, a click callback, a tip badge and hold-to-repeat.
 * Start removes the button's swap sprites and hover and pressed tints, and makes sure a
 * UIButtonScale exists. OnClick plays the sound for ButtonType, sets the static current to this
 * button and runs HKClickEvent. OnPress records the hold state, which Update uses to fire the same
 * callback again while the button is held. SetWorkState sets the flag that OnPress, OnClick and
 * Update all check.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Object = UnityEngine.Object;

/// <summary>
/// HK的按钮组件挂在在ugui 的button组件同一个物体下，并且要指定ugui.button的Target Graphics是正确的image组件，会直接修改该image的sprite
/// 下拉菜单及toggle组件另起方法
/// </summary>
public class HKUIButton : MonoBehaviour
{

    public enum SoundType
    {
        取消按钮 = 0,
        确定按钮 = 1,
        常规按钮 = 2,
        勾选框 = 3,
        选中物品装备技能 = 4,
        点击出现Tips = 5,
        静音 = 6,
        返回按键 = 7,
        选中item = 8,
    }

    /// <summary>
    /// OnClick uses this as the key into ButtonSoundDic. With 静音, no sound plays.
    /// </summary>
    public SoundType ButtonType = SoundType.常规按钮;
    /// <summary>
    /// 按钮点击响应的事件回调
    /// </summary>
    public EventDelegate HKClickEvent;

    /// <summary>
    /// Current button that sent the callback.
    /// </summary>

    static public HKUIButton current;

    /// <summary>
    /// Test button id.
    /// </summary>

    public object id;

    /// <summary>
    /// 按钮是否可用
    /// </summary>
    private bool isWork = true;

    /// <summary>
    /// 消息提示的红色提示按钮
    /// </summary>
    public UISprite spriteTips;

    /// <summary>
    /// 替换为新的消息提示，原因是系统字就自带提示，不需要蓝的去遮盖。版本说明：服装有数量，数量归0显示提示（只有0时显示）
    /// </summary>
    public bool IsShowTips
    {
        // The property can only be set. Setting it to true creates the badge on first use. Setting
        // it to false before a badge exists does nothing.
        set
        {
            if (value == true && spriteTips == null)
            {
                spriteTips = NGUITools.AddSprite(gameObject, HKAtlasManager.GetAtlas(HKAtlasDefine.COMMON_ICON_N[0]), HKIconDefine.Something_tip);
                HKIconManager.SetImage(spriteTips, HKAtlasDefine.COMMON_ICON_N, HKIconDefine.Something_tip);
                spriteTips.pivot = UIWidget.Pivot.TopRight;
                spriteTips.MakePixelPerfect();
                // This needs a UIButton with a tweenTarget on this object. The badge sits at the
                // target's top-right, one depth above it; a 200×80 sprite gives a local position
                // of (100,40), with integer halving.
                UISprite temp = GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>();
                if (temp != null)
                {
                    temp.transform.localScale = Vector3.one;
                    spriteTips.depth = (temp.depth) + 1;
                    spriteTips.transform.localPosition = new Vector3(temp.width / 2, temp.height / 2, 0);
                }
                else
                {
                    // These fixed values are used when the tween target has no UISprite.
                    spriteTips.depth = 10;
                    spriteTips.transform.localPosition = new Vector3(78f, 28f, 0f);
                }
            }

            if (null != spriteTips)
            {
                spriteTips.gameObject.SetActive(value);
            }
        }
    }

    /// <summary>
    /// 设置按钮功能是否工作
    /// </summary>
    /// <param name="_iswork"></param>
    public void SetWorkState(bool _iswork)
    {
        isWork = _iswork;
        // Every UISprite under this transform is retinted. Re-enabling the button resets each one
        // to white, which replaces any custom colour it had.
        UISprite[] allImg = this.transform.GetAllComponentsInChildren<UISprite>();
        foreach (UISprite us in allImg)
        {
            if (isWork)
            {
                us.color = Color.white;
            }
            else
            {
                us.color = new Color(0, 255, 255);
            }
        }
    }
    /// <summary>
    /// 设置按钮的id
    /// </summary>
    /// <param name="_id"></param>
    public void SetId(object _id)
    {
        id = _id;
    }
    /// <summary>
    /// Only Update writes this time, so normal clicks do not delay the next repeat.
    /// </summary>
    private float lastClickTime = 0;

    /// <summary>
    /// The dictionary is static and shared by every button. It has an entry for each SoundType
    /// except 静音, and OnClick never looks 静音 up.
    /// </summary>
    public static Dictionary<SoundType, string> ButtonSoundDic = new Dictionary<SoundType, string>()
    {
        { SoundType.确定按钮  , "Sound_UI_Button_Confirm" },
        { SoundType.取消按钮  , "Sound_UI_Button_Cancel" },
        { SoundType.常规按钮 , "Sound_UI_Button_Commond" },
        { SoundType.选中物品装备技能, "菜单中页签选择" },
        { SoundType.勾选框 , "Sound_UI_Toggle_Click" },
        { SoundType.点击出现Tips, "Sound_UI_Window_FlyIn" }, 
        { SoundType.返回按键, "菜单关闭" }, 
        { SoundType.选中item, "Sound_UI_Item_Selected" },  
    };

    void Start()
    {
        UISprite AddSp = null;
        UIButton myBtn = GetComponent<UIButton>();
        if (myBtn != null)
        {
            // With the sprites and tints neutralised, the UIButtonScale is the only press feedback
            // left.
            myBtn.pressedSprite = null;
            myBtn.disabledSprite = null;
            myBtn.hoverSprite = null;

            myBtn.hover = myBtn.defaultColor;
            myBtn.pressed = myBtn.defaultColor;
            UIButtonScale tempScal = GetComponent<UIButtonScale>();
            if (tempScal == null)
            {
                tempScal = gameObject.AddComponent<UIButtonScale>();
            }

            // Only a button whose normal sprite is "Return_icon" has its target forced to a 180×84
            // simple sprite. Its collider is then set to 1.2 times that size, 216×100.8.
            if (myBtn.normalSprite == "Return_icon")
            {
                if (myBtn.tweenTarget != null)
                {
                    AddSp = myBtn.tweenTarget.GetComponent<UISprite>();
                }
            }
        }

        if (AddSp != null)
        {
            AddSp.type = UIBasicSprite.Type.Simple;
            AddSp.width = 180;
            AddSp.height = 84;
            BoxCollider2D bc2D = GetComponent<BoxCollider2D>();
            if (bc2D != null)
            {
                bc2D.size = new Vector2(AddSp.width * 1.2f, AddSp.height * 1.2f);
            }
        }
    }

    private bool isPress = false;
    private float pressTime;
    /// <summary>
    /// Notification received when a button is pressed. The 'pressed' parameter will be 'true' right after the press,
    /// and 'false' after the release. It's a convenient alternative to the OnMouseDown(), OnMouseUp(), and OnClick() events.
    /// </summary>

    void OnPress(bool _isPress)
    {
        // A disabled button clears its held state, so Update cannot repeat the callback.
        if (isWork == false)
        {
            isPress = false;
            return;
        }
        isPress = _isPress;
        if (_isPress)
        {
            pressTime = Time.time;
        }
    }

    /// <summary>
    /// 当正常的Click事件响应后，如果设置了这个参数为非-1，且第一次Click相应后超过1秒，就循环响应，
    /// 直到引起这个必须时间间隔的选项改变设置为止
    /// </summary>
    public float PressSpan = -1f;

    /// <summary>
    /// A repeat needs a callback, a PressSpan other than -1, a held and working button, and a hold
    /// of at least 1 s. With PressSpan 0.2 and a press at t=10, the first repeat fires at t≥11 and
    /// then every 0.2 s or more.
    /// </summary>
    void Update()
    {
        if (HKClickEvent == null)
        {
            return;
        }
        if (PressSpan == -1)
        {
            return;
        }
        if (isPress == false)
        {
            return;
        }
        if (isWork == false)
        {
            return;
        }
        if (Time.time - pressTime < 1)
        {
            return;
        }
        if (Time.time - lastClickTime >= PressSpan)
        {
            current = this;
            HKClickEvent.Execute();
            lastClickTime = Time.time;
        }
    }
    public UILabel TitleUiLabel;
    /// <summary>
    /// The first UILabel found among the children is cached. If there is none, the call changes
    /// nothing.
    /// </summary>
    public void SetTitle(string _titleStr)
    {
        if(TitleUiLabel==null)
        {
            TitleUiLabel = this.transform.GetComponentInChildren<UILabel>();
        }

        if (TitleUiLabel == null)
        {
            return;
        }

        TitleUiLabel.text = _titleStr;
    }

    void OnClick()
    {
        if (isWork == false)
        {
            return;
        }
        if (ButtonType != SoundType.静音)
        {
            HKAudio.Play(ButtonSoundDic[ButtonType], 1);
        }
        if (HKClickEvent != null)
        {
            // current is set before Execute, so the callback can read which button triggered it.
            current = this;
            HKClickEvent.Execute();
        }
    }
}
