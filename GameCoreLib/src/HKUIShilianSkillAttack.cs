/*
 * A skill button for trial ("Shilian") skills. Reset binds a table_shilian_skill row. press starts
 * a linear iTween countdown from iTweenFormValue down to 0 over cdTime seconds. OnCD_Update drives
 * the fill sprites and the seconds label, and OnCD_Over restores the idle look. ChangeCD resumes a
 * countdown from a given remaining time. SetLabelActive and SetSkillDiamondLabel swap between the
 * skill name and the diamond price for clearing the cooldown, based on how many clears
 * HKShiLianManager reports for this skill.
 */
using ElnoDex;
using System;
using UnityEngine;
using DG.Tweening;
public class HKUIShilianSkillAttack : MonoBehaviour
{

    [HideInInspector]
    public table_shilian_skill currSkillModel;
    public UISprite icon;// 显示的技能图标
    public UISprite m_lockSprite;
    public UILabel label_SkillName;//技能名字
    //给显示CD用的
    public UISprite[] cdGameobj; 
    public TweenScale tweenControler;
    public GameObject Fx;
    public GameObject Fx_CdOver;
    public bool iscdOver = true;//判断一个CD 是否已经转完
    public UILabel label_CDTime;
    public UILabel label_skill_diamond;
    public HKUIKeyValueUnit Tips;
    /// <summary>
    /// Holding the name label shows Tips and releasing it hides them; the handlers are bound by
    /// method-name strings, so renaming OnShowTips or OnCloseTops silently breaks the binding.
    /// </summary>
    public void Start()
    {
        var PressLift = label_SkillName.GetComponent<HKUIPressLiftButton>();
        PressLift.PressEvent.Set(this, "OnShowTips");
        PressLift.LiftEvent.Set(this, "OnCloseTops");
        
    }

    public void OnShowTips()
    {
        if(null!=Tips)
        {
            Tips.gameObject.SetActive(true);
        }
    }
    public void OnCloseTops()
    {
        if (null != Tips)
        {
            Tips.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// True while the button is enlarged, so repeated press-down or release events do not queue
    /// extra scale tweens.
    /// </summary>
    protected bool isChangeScale;

    /// <summary>
    /// Fraction of the cooldown still remaining (1 = full, 0 = done); it is the "from" value of the
    /// next tween and is updated every tween frame.
    /// </summary>
    public float iTweenFormValue = 1;

    /// <summary>
    /// Duration in seconds of the next cooldown tween; normally cool_time, but ChangeCD sets it to
    /// a partial remaining time.
    /// </summary>
    public float cdTime = 0;
    public void Reset(table_shilian_skill _currModel)
    {
        // currSkillModel must be assigned before OnCD_Over, which reads cool_time; OnCD_Over sets
        // iTweenFormValue to 0, so it is put back to 1 right after.
        iTween.Stop(gameObject);
        currSkillModel = _currModel;
        OnCD_Over();
        iTweenFormValue = 1;
        cdTime = currSkillModel.cool_time;
        label_SkillName.text = _currModel.skill_name_i18n;
        SetSkillDiamondLabel();
        label_skill_diamond.gameObject.SetActive(false);
        if(null!=Tips)
        {
            Tips.SetValue(_currModel.skill_des_i18n);
            Tips.gameObject.SetActive(false);
        }
      
        HKIconManager.SetImage(icon, HKAtlasDefine.SKILL_ICON_New, currSkillModel.icon);
        GetComponent<BoxCollider2D>().enabled = true;
    }


    void SetSkillDiamondLabel()
    {
        // The number of clears already bought indexes the price list: with prices [10, 20, 50] and
        // 1 clear used, the label shows 20; with 3 or more used, it shows nothing.
        var skillUseNum = HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().GetUseDiamondForClearCDNum(currSkillModel.id);
        if (skillUseNum >= currSkillModel.skillClearCDDaimonds.Count)
        {
            label_skill_diamond.text = string.Empty;
        }  
        else
            label_skill_diamond.text = currSkillModel.skillClearCDDaimonds[skillUseNum].ToString();
    }

    public void playChangeIconFx()
    {
        if (Fx == null)
        {
            return;
        }
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(Fx.GetComponent<ParticleSystem>());
    }


    public void playFxCdOver()
    {
        if (Fx_CdOver == null)
        {
            return;
        }
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(Fx_CdOver.GetComponent<ParticleSystem>());
    }

    void OnCD_Over()
    {
        // Also runs from Reset, so the cooldown-over effect plays every time a skill is bound.
        playFxCdOver();
        iscdOver = true;
        label_CDTime.text = string.Empty;
        IsCdChangeIcon(false);
        SetLabelActive(false);
        iTweenFormValue = 0;
        cdTime = currSkillModel.cool_time;
    }
    /// <summary>
    /// Press-down scales the button to 1.2 over 0.1 s, and release scales it back. A press while
    /// the cooldown is over starts a full cooldown; a press during a cooldown shows the diamond
    /// price instead.
    /// </summary>
    public void press(bool isDown)
    {
        if(!isDown)
        {
            if (isChangeScale)
            {
                gameObject.transform.DOScaleX(1f, 0.1f);
                gameObject.transform.DOScaleY(1f, 0.1f);
                isChangeScale = false;
            }
            return;
        }
        if (!isChangeScale)
        {
            isChangeScale = true;
            gameObject.transform.DOScaleX(1.2f, 0.1f);
            gameObject.transform.DOScaleY(1.2f, 0.1f);
        }
        if (iscdOver)
        {
            iTweenFormValue = 1;
            cdTime = currSkillModel.cool_time;
            //当bar 不是1 并且cd 也完成的情况把bar还原
            StartCd();
        }
        else
        {
            SetLabelActive(true);
        }
    }


    /// <summary>
    /// Does nothing when cool_time is 0 or less. Any running tween is stopped first so only one
    /// countdown drives the bar. Updates and completion reach OnCD_Update and OnCD_Over by name
    /// through iTween.
    /// </summary>
    public void StartCd()
    {
        if (currSkillModel.cool_time > 0)
        {
            iscdOver = false;
            IsCdChangeIcon(true);
            iTween.Stop(gameObject);
            iTween.ValueTo(gameObject, iTween.Hash("from", iTweenFormValue, "to", 0f, "time", cdTime, "easetype", iTween.EaseType.linear, "onupdate", "OnCD_Update", "onupdatetarget", gameObject, "oncomplete", "OnCD_Over", "oncompletetarget", gameObject));
            SetLabelActive(true);
        }
    }



    void OnCD_Update(float val)
    {
        iTweenFormValue = val;
        if (cdGameobj!=null&&cdGameobj.Length>=2)
        {
            // Remaining seconds are val times cool_time, rounded by Convert.ToInt32 to the nearest
            // even on ties: val 0.25 with cool_time 10 gives 2.5, shown as 2. The label only
            // updates when at least two fill sprites exist.
            label_CDTime.text = Convert.ToInt32(val * currSkillModel.cool_time).ToString();
            if (null != cdGameobj[0])
            {
                cdGameobj[0].fillAmount = val;
            }
            if (null != cdGameobj[1])
            {
                cdGameobj[1].fillAmount = val;
            }
        }
    }

    /// <summary>
    /// During a cooldown, the name shows only when no paid clears remain, and the price shows
    /// otherwise. Outside a cooldown, the name shows and the price is hidden. The price text is
    /// refreshed only when its label ends up active.
    /// </summary>
    void SetLabelActive(bool _isCD)
    {
        var skillUseNum = HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().GetUseDiamondForClearCDNum(currSkillModel.id);
        var isMax = skillUseNum >= currSkillModel.skillClearCDDaimonds.Count;
        label_SkillName.gameObject.SetActive(!_isCD?true:isMax);
        label_skill_diamond.gameObject.SetActive(_isCD? !isMax:false);
        if (label_skill_diamond.gameObject.activeInHierarchy)
        {
            SetSkillDiamondLabel();
        }
    }
    void IsCdChangeIcon(bool b)
    {
        // During a cooldown, the icon is tinted with its red channel at 0 and the lock sprite is
        // shown; otherwise the icon is plain white.
        icon.color = b == false ? new Color(255f/ 255f,255f/ 255f,255f/ 255f) : new Color(0f/ 255f, 255f/ 255f, 255f/ 255f);     
        m_lockSprite.gameObject.SetActive(b);
    }

    /// <summary>
    /// _cd is the remaining cooldown in seconds. With cool_time 20 and _cd 5, the tween starts at
    /// 0.25 and runs 5 s to 0, so the bar and label continue from where they would be. With _cd of
    /// 0 or less, the bar is emptied and the cooldown finishes at once.
    /// </summary>
    public void ChangeCD(float _cd)
    {
        gameObject.SetActive(true);
        //当bar 不是1 并且cd 也完成的情况把bar还原
        if (_cd <= 0)
        {
            iTween.Stop(gameObject);
            OnCD_Update(0);
            OnCD_Over();
        }
        else
        {
            iTweenFormValue = _cd / currSkillModel.cool_time;
            cdTime = _cd;
            StartCd();
        }
   
    }
}
