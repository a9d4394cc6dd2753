//使用普通攻击
using CatLib;
using DG.Tweening;
using ElnoDex;
using UnityEngine;

public class HKUINormalAttack : HKUISkillAttack
{
    /// <summary>
    /// Cancelled on tap release, on long-press release and when the permanent-window close event
    /// arrives, so any timer it holds stops at each of those points.
    /// </summary>
    public vp_Timer.Handle longPressHandle = new vp_Timer.Handle();

    public static int defaultSpellId = 1001;

    public static int currentId = defaultSpellId;

    /// <summary>
    /// 按压开始时间
    /// </summary>
    static float pressTime = 0;
    /// <summary>
    /// 是否正在按压
    /// </summary>
    static bool isPress = false;

    /// <summary>
    /// Static like pressTime and isPress, so every instance shares one press state; it is set on
    /// press down and cleared on release, so a release without a matching down does nothing.
    /// </summary>
    static bool hasDown = false;

    static float PressUpdateSpanTime = 0.5f;

    /// <summary>
    /// Start
    /// </summary>
    void Start()
    {
        // NGUI press events go to the override below, which splits taps from long presses instead
        // of using the base press logic.
        UIEventListener.Get(gameObject).onPress = press;
        App.Make<IEventComponent>().AddGlobleEventListener(this, HKDispatcherEventDefine.Globle_Close_PermanentWindow, CloseAllExceptBlockEvent);
        
    }
    /// <summary>
    /// 按压
    /// </summary>
    public override void press(GameObject obj, bool isDown)
    {
        if (isDown)
        {
            pressTime = Time.time;
            hasDown = true;
            if (isChangeScale)
            {
                //临时缩图处理
                gameObject.transform.DOScaleX(1.2f, 0.1f);
                gameObject.transform.DOScaleY(1.2f, 0.1f);
                isChangeScale = false;
            }
        }
        else
        {            
            if (!isChangeScale)
            {
                isChangeScale = true;
                //临时缩图处理
                gameObject.transform.DOScaleX(1.0f, 0.1f);
                gameObject.transform.DOScaleY(1.0f, 0.1f);
            }
            // Trace: press at t=5.0; if Update runs after t=5.2 before release, isPress is set and
            // the release only ends the long press; a release at t=5.1 reaches click() instead.
            if (isPress && hasDown)
            {
                pressUp();
                isPress = false;
                hasDown = false;
            }
            else if(hasDown)
            {
                click();

                // Clearing pressTime stops Update from later turning this finished tap into a long
                // press.
                pressTime = 0;
                hasDown = false;
            }
        }
    }
    void Update()
    {
        // A pressTime of 0 means no press is pending; it is reset after firing so pressDown runs
        // once per hold.
        if (pressTime > 0)
        {
            //按压时间
            if (Time.time - pressTime > 0.2f)
            {
                //长按中
                pressDown();
                isPress = true;
                pressTime = 0;
            }
        }
    }
    /// <summary>
    /// 单击
    /// </summary>
    void click()
    {
        HKDebug.Log("点击", "g", "HKDEBUG");

        // The normal attack fires only on a short tap, through the hero's short-key lookup rather
        // than a spell id.
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.SpellByShortKey(HKSpellDefine.SpellShortKey.NormalAttack);

        if (longPressHandle != null)
        {
            longPressHandle.Cancel();
        }
    }
    /// <summary>
    /// 压下
    /// </summary>
    void pressDown()
    {
        HKDebug.Log("按压下", "g", "HKDEBUG");
    }
    /// <summary>
    /// 压起
    /// </summary>
    void pressUp()
    {
        HKDebug.Log("按压起", "g", "HKDEBUG");
        if (longPressHandle != null)
        {
            longPressHandle.Cancel();
        }
    }
    /// <summary>
    /// 获得技能组
    /// </summary>
    public override HKSpellDefine.SpellShortKey getSkillGroup()
    {
        return HKSpellDefine.SpellShortKey.NormalAttack;
    }
    void CloseAllExceptBlockEvent(object o)
    {
        if (longPressHandle != null)
        {
            longPressHandle.Cancel();
        }
    }
}
