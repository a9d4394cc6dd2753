//================================================
//功能：技能图鉴的装配界面
//日期：2016-01-12
//================================================

using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;
using XLua;

/// <summary>
/// Assignment panel with six key slots, keys 3 to 5 in the lower row and 6 to 8 in the upper row.
/// Clicking a slot requests binding the selected spell to that key, and UpdateKeyMap redraws every
/// slot from the bindings held in HKSpellNetData.
/// </summary>
[Hotfix]
public class HKInlaySpellLayer : MonoBehaviour
{

    #region
    public UIButton m_clearSpellButton;

    public UIButton m_recommondButton;
    
    public ParticleSystem m_effect;

    public UISprite[] m_spellIcons;

    /// <summary>
    /// Slot buttons ordered by key: element i is key i + 3, so the six elements cover keys 3 to 8.
    /// m_spellIcons and m_spellNameLabel use the same indexing.
    /// </summary>
    public GameObject[] m_keyButtons;

    public UILabel[] m_spellNameLabel;

    /// <summary>
    /// Spell currently selected for assigning. A value of 0 or below means none is selected, and
    /// slot clicks then send nothing.
    /// </summary>
    public int m_currentSpellId = 0;

    /// <summary>
    /// While true, the assignment effect is moved to the new slot but not played. A slot click sets
    /// it to false, so the effect plays once on the refresh that follows.
    /// </summary>
    private bool m_hideEffect = true;
    #endregion

    /// <summary>
    /// Placeholder names for the slots, indexed by position in HKItemDefine.SpellKeyList, so that
    /// list must not hold more than six keys.
    /// </summary>
    private List<string> m_keyDes = new List<string>()
    {
       "A1","B1","C1","A2","B2","C2"
    }; 

    #region Mono回调函数
    
    private void Awake()
    {
        // Every slot button sends its clicks to InlaySpell, which finds the slot by comparing the
        // clicked object against m_keyButtons.
        foreach (var item in m_keyButtons)
        {
            UIEventListener.Get(item).onClick += InlaySpell;
        }
        EventDelegate.Add(m_clearSpellButton.onClick, ClearSpell);
        EventDelegate.Add(m_recommondButton.onClick, Recommend);
    }
    #endregion
    #region 属性
    #endregion
    #region 方法

    #region 事件回调

    private void OnEnable()
    {
        // Reset to true so that opening the panel never replays an effect left over from an
        // earlier assignment.
        m_hideEffect = true;
        UpdateKeyMap();
    }

    /// <summary>
    /// 快捷键的槽位UIEvent
    /// </summary>
    /// <param name="_gameObject"></param>
    [DoNotGen]
    private void InlaySpell(GameObject _gameObject)
    {
        m_hideEffect = false;//快捷键随便点击关闭特效
        // Stays 0 when the clicked object is not in m_keyButtons. A match gives that button's key,
        // e.g. element 4 gives key 7.
        var slot = 0;
        for (var i = 0; i < m_keyButtons.Length; i++)
        {
            if (_gameObject == m_keyButtons[i])
            {
                slot = i + 3;
                break;
            }
        }
        if (slot > 0 && m_currentSpellId > 0)
        {
            var dic = HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().m_keyDic;
            var spell = HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().m_spellData[m_currentSpellId];
            var keyId = spell.key;
            var attr = string.Empty;
            // Nothing is requested when the spell already sits on this key.
            if (keyId != slot)
            {
               
                if (slot > 5)//如果这个button是上栏的button。判断下栏的button是否已经有绑定改同一个技能
                {
                    // An upper key needs its lower partner, three below it, to be filled and to
                    // hold a different spell. Clicking key 7 checks key 4, and stops with a tip if
                    // key 4 is empty or already holds this spell.
                    var tmpKeyId = HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().GetKeyInlaySpellId(slot - 3);
                    if (tmpKeyId <= 0)
                    {
                        HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.Translate_125);
                        return;
                    }
                    if (tmpKeyId == m_currentSpellId)
                    {
                        HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.Translate_126);
                        return;
                    }
                }
                // Only sends the request. The slots change only on the next UpdateKeyMap.
                HKRequestManager.getInstance().SkillKeyChange(m_currentSpellId, slot);
            }
            HKDebug.Log(attr);
        }

    }

    /// <summary>
    /// Redraws every key in HKItemDefine.SpellKeyList in list order, then hides the upper row when
    /// fewer than four spells are unlocked.
    /// </summary>
    public void UpdateKeyMap()
    {
        var skillKeyList = HKItemDefine.SpellKeyList;
        var spellId = 0;
        for (var i = 0; i < skillKeyList.Count; i++)
        {
            var key = skillKeyList[i];
            spellId = HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().GetKeyInlaySpellId(key);
            var skillBtnObj = GetSpellButtonByKey(key);
            skillBtnObj.GetComponent<BoxCollider2D>().enabled = true;
            skillBtnObj.SetActive(true);
            var spellIconSprite = GetSpellIconByKey(key);
            spellIconSprite.gameObject.SetActive(true);

            var spellNameLabel = GetSpelLabelByKey(key);
            spellNameLabel.gameObject.SetActive(true);
            // The label is reset to placeholder text, full alpha and the placeholder position
            // before the bound-spell branch can replace them. Any alpha that an earlier pass for
            // the partner key gave this label is overwritten here.
            spellNameLabel.text = m_keyDes[i];
            spellNameLabel.alpha = 1f;
            spellNameLabel.transform.localPosition = new Vector3(3.5f, -9.3f);
            if (spellId > 0)
            {
                var spellItemData = DataBaseManager<HKSpellDataManager, table_skill>.GetInstance().GetSpellDataById(spellId);
                spellNameLabel.text = spellItemData.skill_name_i18n;
                
                // A bound spell's name is moved to a different offset from the placeholder
                // position.
                spellNameLabel.transform.localPosition = new Vector3(0f, -52f);
                spellNameLabel.MakePixelPerfect();
                HKIconManager.SetImage(spellIconSprite, HKAtlasDefine.SKILL_ICON_New, spellItemData.skill_icon);
                 
                // When this lower key holds the selected spell, its upper partner (key + 3) is
                // dimmed, otherwise restored. For an upper key the same test is made on its lower
                // partner (key - 3), which is then dimmed or restored.
                if (key <= 5)
                {
                    var upperButton = GetSpellButtonByKey(key + 3);
                    var upperIcon = GetSpellIconByKey(key + 3);
                    var upperLabel = GetSpelLabelByKey(key + 3);

                    if (spellId == m_currentSpellId)
                    {
                        upperLabel.alpha = 0.39215687f;
                        TweenAlpha.Begin(upperIcon.gameObject, 0, 0.39215687f);
                    }
                    else
                    {
                        upperLabel.alpha = 1f;
                        TweenAlpha.Begin(upperIcon.gameObject, 0, 1f);
                    }
                }
                else
                { 
                    var lowerIcon = m_spellIcons[key - 3];
                    var lowerLabel = m_spellNameLabel[key - 3];
                    var lowSpellId = HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().GetKeyInlaySpellId(key - 3);
                    if (lowSpellId == m_currentSpellId)
                    {
                        lowerLabel.alpha = 0.39215687f;
                        TweenAlpha.Begin(lowerIcon.gameObject, 0, 0.39215687f);
                    }
                    else
                    {
                        lowerLabel.alpha = 1f;
                        TweenAlpha.Begin(lowerIcon.gameObject, 0, 1f);
                    }
                } 
            }
            else
            { 
                // Empty key: the icon is hidden and a lower key shows no name. An upper key keeps
                // its placeholder only if its lower partner is filled; otherwise it is hidden
                // entirely, matching InlaySpell's rule that an upper key needs a filled lower one.
                spellIconSprite.gameObject.SetActive(false);
                if (key <= 5)
                {
                    spellNameLabel.text = string.Empty;
                    TweenAlpha.Begin(spellIconSprite.gameObject, 0, 1f);
                }
                else
                {
                    spellId = HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().GetKeyInlaySpellId(key - 3);
                    if (spellId > 0)
                    {
                        if (spellId == m_currentSpellId)
                        {
                            TweenAlpha.Begin(spellIconSprite.gameObject, 0, 0.39215687f);
                        }
                        else
                        { 
                            TweenAlpha.Begin(spellIconSprite.gameObject, 0, 1f);
                        }
                    }
                    else
                    {
                        spellIconSprite.gameObject.SetActive(false);
                        spellNameLabel.gameObject.SetActive(false);
                    } 
                }
            } 
            // Sits inside the loop but resets m_spellInlayKey to 0, so it runs at most once per
            // call. With m_spellInlayKey 7, the effect is parented to m_keyButtons[4] and centred
            // there.
            if (HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().m_spellInlayKey >= 3)
            {
                HKDebug.LogMagenta("装配新技能 = " + HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().m_spellInlayKey);
                m_effect.transform.parent = m_keyButtons[HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().m_spellInlayKey - 3].gameObject.transform;
                m_effect.transform.localScale = Vector3.one;
                m_effect.transform.localPosition = Vector3.zero;
                HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().m_spellInlayKey = 0;
                // The pending key is consumed even when the effect is suppressed, so the effect
                // does not play later for the same assignment.
                if (!m_hideEffect)
                {
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(m_effect);
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(m_effect, true);
                    m_hideEffect = true;
                }
            }
        }
        
        // Must follow the loop, which re-activates every button.
        HideSecondStage();
    }

    /// <summary>
    /// key为技能key,取值3-8 其他的排除
    /// </summary>
    /// <returns>The spell button by key.</returns>
    /// <param name="_key">Key.</param>
    private GameObject GetSpellButtonByKey(int _key)
    {
        if (_key <= 8)//定义key 的取值范围
        {
            // Key 3 maps to element 0 and key 8 to element 5. Keys above 8 are logged and give
            // null; the icon and label getters below follow the same mapping.
            return m_keyButtons[_key - 3];
        }
        else
        {
            HKDebug.LogOrange("键位值不能大于8");
        }
        return null;
    }

    private void HideSecondStage()
    {
        var len = HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().UnlockSpellCount();
        // With fewer than four unlocked spells, the upper-row buttons are hidden: keys 6 to 8,
        // which are elements 3 to 5.
        if (len < 4)
        {
            for (var i = 6; i <= 8; i++)
            {
                var obj = m_keyButtons[i - 3];
                obj.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 根据Key值获取技能图标
    /// </summary>
    private UISprite GetSpellIconByKey(int _key)
    {
        if (_key <= 8)
        {
            return m_spellIcons[_key - 3];
        }
        else
        {
            HKDebug.LogOrange("键位值不能大于8");
        }
        return null;
    }

    /// <summary>
    /// 获取技能名字Label
    /// </summary>
    private UILabel GetSpelLabelByKey(int _key)
    {
        if (_key <= 8)
        {
            return m_spellNameLabel[_key - 3];
        }
        else
        {
            HKDebug.LogOrange("键位不能大于8");
        }
        return null;
    }

    /// <summary>
    /// Public entry point for redrawing; does the same as UpdateKeyMap.
    /// </summary>
    public void RefreshSpellDes()
    {
        UpdateKeyMap();
    }

    private void ClearSpell()
    {

    }
    
    private void Recommend()
    { 
    }

    #endregion
    #endregion
    #region 回调

    #endregion
}
