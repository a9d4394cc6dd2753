/*
 * Drives one battle skill button: a press casts the hero spell named by getSkillGroup unless the
 * button is locked or cooling down. Update only watches the fill amount of the first cooldown
 * sprite, reacting when it becomes nonzero or returns to zero by toggling the Shader overlay and
 * iscdOver. For two-stage skills, the spell stage event swaps the icon to the second skill when
 * the first starts, and back when the first ends or the second starts, hiding the cooldown ring
 * meanwhile. setUnLock(true) must be called before Update or press do anything.
 */
using DG.Tweening;
using ElnoDex;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 战斗界面，技能攻击
/// </summary>
public class HKUISkillAttack : MonoBehaviour
{
    public UISprite icon;
    public UISprite[] cdGameobj;
    public TweenScale tweenControler;
    public GameObject Fx;
    public GameObject Fx_CdOver;
    public UISprite LockUiSprite;
    private bool unLock = false;
    /// <summary>
    /// cd结束
    /// </summary>
    public bool iscdOver = true;
    public UILabel CdNumUiLabel;
    public UISprite Shader;
    /// <summary>
    /// cd结束特效图片缩放大小
    /// </summary>
    private Vector3 cdOverFxScale = new Vector3(500, 500, 0);
    /// <summary>
    /// Index 0 is the base spell and index 1 its second stage; with fewer than two entries the
    /// stage event does nothing.
    /// </summary>
    public List<HKSpellDataL> skillGroup;
    protected bool isChangeIconIng = false;
    /// <summary>
    /// True while the button is scaled up to 1.2; press down sets it and release scales back to
    /// 1.0.
    /// </summary>
    protected bool isChangeScale = false;
    /// <summary>
    /// 播放icon变化特效
    /// </summary>
    public void playChangeIconFx()
    {
        if (Fx == null)
            return;
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(Fx.GetComponent<ParticleSystem>(), true, false);
    }
    /// <summary>
    /// 播放cd结束特效
    /// </summary>
    public void playFxCdOver()
    {
        if (Fx_CdOver == null)
            return;
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(Fx_CdOver.GetComponent<ParticleSystem>(), true, false);
    }

    public void HKSpellDataL_StageChangeEvent(int _spellId, HKSpellDefine.SpellStageType _stage)
    {
        if (null == icon || null == skillGroup || skillGroup.Count < 2) return;
        HKDebug.Log("Get Skill Group = " + getSkillGroup(), "g", "HKDEBUG");
        if (_spellId == skillGroup[0].Data.id)
        {
            if (_stage == HKSpellDefine.SpellStageType.Spell_Starting)
            {
                ShowOrHideCDRing(false);
                // Lets press fire the second stage while the ring shows cooldown; cleared when
                // the swap ends.
                isChangeIconIng = true;
                //技能变身
                HKIconManager.SetImage(icon, HKAtlasDefine.SKILL_ICON_New, skillGroup[1].Data.skill_icon, false);
            }
            else if (_stage == HKSpellDefine.SpellStageType.Spell_End)
            {
                isChangeIconIng = false;

                HKIconManager.SetImage(icon, HKAtlasDefine.SKILL_ICON_New, skillGroup[0].Data.skill_icon, false);
                ShowOrHideCDRing(true);
            }
        }
        else if (_spellId == skillGroup[1].Data.id)
        {
            // Starting the second stage also restores the base icon and ring, so the swap ends
            // whether the first stage ends or the second begins.
            if (_stage == HKSpellDefine.SpellStageType.Spell_Starting)
            {
                //技能变身
                isChangeIconIng = false;

                HKIconManager.SetImage(icon, HKAtlasDefine.SKILL_ICON_New, skillGroup[0].Data.skill_icon, false);
                ShowOrHideCDRing(true);
            }
        }
    }
    void ShowOrHideCDRing(bool _on)
    {
        if (cdGameobj != null && cdGameobj.Length >= 2)
        {

            if (null != cdGameobj[0])
            {
                cdGameobj[0].gameObject.SetActive(_on);
            }
            if (null != cdGameobj[1])
            {
                cdGameobj[1].gameObject.SetActive(_on);
            }
            Shader.gameObject.SetActive(_on);
            CdNumUiLabel.gameObject.SetActive(_on);
            playChangeIconFx();
        }
    }
    public void setUnLock(bool _unLock)
    {
        unLock = _unLock;
        icon.gameObject.SetActive(_unLock);
        if (null != Shader)
        {
            // Hides the cooldown overlay; Update turns it back on once the first ring sprite gets
            // a nonzero fill.
            Shader.enabled = false;
        }
    }
    public bool isUnLock()
    {
        return unLock;
    }

    public virtual HKSpellDefine.SpellShortKey getSkillGroup()
    {
        return HKSpellDefine.SpellShortKey.None;
    }

    void Update()
    {
        if (!unLock)
        {
            return;
        }
        if (cdGameobj == null || cdGameobj.Length == 0)
        {
            return;
        }

        // Example: fill goes from 0 to 0.7 while iscdOver is true, so cdStart runs once; when it
        // drops back to 0, cdOver runs once. The iscdOver flag keeps each change from repeating
        // every frame.
        if (cdGameobj[0].fillAmount != 0 && iscdOver)
        {
            cdStart();
        }
        else if (!iscdOver && cdGameobj[0].fillAmount == 0)
        {
            cdOver();
        }
    }
    void cdStart()
    {
        iscdOver = false;
        CdNumUiLabel.text = string.Empty;
        Shader.enabled = true;
    }
    void cdOver()
    {
        CdNumUiLabel.text = string.Empty;
        playFxCdOver();
        Shader.enabled = false;
        iscdOver = true;
    }
    public virtual void press(GameObject obj, bool isDown)
    {
        if (!isDown)
        {
            if (isChangeScale)
            {
                //临时缩图处理
                gameObject.transform.DOScaleX(1.0f, 0.1f);
                gameObject.transform.DOScaleY(1.0f, 0.1f);
                isChangeScale = false;
            }
            return;
        }
        // A release always restores the scale, even on a locked button, but a press down on a
        // locked button does nothing.
        if (!isUnLock())
        {
            return;
        }
        if (!iscdOver && !isChangeIconIng)
        {
            return;
        }
        if (!isChangeScale)
        {
            isChangeScale = true;
            //临时缩图处理
            gameObject.transform.DOScaleX(1.2f, 0.1f);
            gameObject.transform.DOScaleY(1.2f, 0.1f);
        }
        // The spell is chosen by the subclass's short key, so one press handler serves every skill
        // slot.
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.SpellByShortKey(getSkillGroup());
    }
}
