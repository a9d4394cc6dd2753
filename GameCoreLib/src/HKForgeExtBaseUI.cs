using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Whole-set bonus panel of the forge extension windows: a progress bar per equipment slot
/// toward a target level, a caption, the bonus properties, and (for sets) the tier progress.
/// The caller supplies how a slot's level, the caption and the properties are read.
/// </summary>
public class HKForgeExtBaseUI : MonoBehaviour
{
    /// <summary>
    /// Reads the level of one equipment slot that counts toward the target.
    /// </summary>
    public delegate int CustomCurrLvDelegate(HKEquipPosition _ep);

    /// <summary>
    /// Builds the caption above the slot progress.
    /// </summary>
    public delegate string CustomLvTextDelegate();

    /// <summary>
    /// Lists the bonus properties to show.
    /// </summary>
    public delegate List<HKProperty> CustomPropertyDelegate();

    /// <summary>
    /// One bar and one label per slot, in HKEquipPositionDataManager.itemPosList order.
    /// </summary>
    public List<UIProgressBar> posProgressList = new List<UIProgressBar>();
    public List<UILabel> posLvLabelList = new List<UILabel>();
    public UILabel lvTextLabel;

    public List<UILabel> propertyLabelList = new List<UILabel>();

    public UIProgressBar suitProgress;
    public List<UILabel> suitStepLabelList = new List<UILabel>();
    public ParticleSystem propertyEffect;

    /// <summary>
    /// Shows each slot's level (read through _currLv) against the target _lv, and the caption.
    /// </summary>
    public void SetPosProgress(int _lv, CustomCurrLvDelegate _currLv, CustomLvTextDelegate _lvText)
    {
        List<HKItemDefine.装备部位> positions = HKSingletonMonoBehaviour<HKEquipPositionDataManager>.GetInstance().itemPosList;
        for (int i = 0; i < positions.Count; i++)
        {
            HKEquipPosition ep = HKSingletonMonoBehaviour<HKEquipPositionDataManager>.GetInstance().GetEquipPosition(positions[i]);
            int currLv = (ep != null && _currLv != null) ? _currLv(ep) : 0;
            if (i < posProgressList.Count && posProgressList[i] != null)
            {
                posProgressList[i].value = _lv <= 0 ? 1f : Mathf.Clamp01(currLv / (float)_lv);
            }
            if (i < posLvLabelList.Count && posLvLabelList[i] != null)
            {
                posLvLabelList[i].text = string.Format("{0}/{1}", currLv, _lv);
            }
        }
        if (lvTextLabel != null)
        {
            lvTextLabel.text = _lvText != null ? _lvText() : string.Empty;
        }
    }

    /// <summary>
    /// Shows the properties _property returns, one a label; spare labels are hidden.
    /// </summary>
    public void SetProperty(CustomPropertyDelegate _property)
    {
        List<HKProperty> list = _property != null ? _property() : null;
        int count = list != null ? list.Count : 0;
        for (int i = 0; i < propertyLabelList.Count; i++)
        {
            UILabel label = propertyLabelList[i];
            if (label == null)
            {
                continue;
            }
            if (i < count)
            {
                label.gameObject.SetActive(true);
                label.text = string.Format("{0} +{1}", CommonTools.GetPropertyNameByType(list[i].propertyKey), list[i].strValue);
            }
            else
            {
                label.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Shows how many of the set tiers _steps are reached (_posNum) and each tier's piece count;
    /// _showEffect plays the property effect.
    /// </summary>
    public void SetEquipSuitProgress(List<table_equip_suit> _steps, int _posNum, bool _showEffect)
    {
        int count = _steps != null ? _steps.Count : 0;
        if (suitProgress != null)
        {
            suitProgress.value = count == 0 ? 0f : _posNum / (float)count;
        }
        for (int i = 0; i < suitStepLabelList.Count; i++)
        {
            if (suitStepLabelList[i] == null)
            {
                continue;
            }
            suitStepLabelList[i].text = i < count ? _steps[i].equip_num.ToString() : string.Empty;
        }
        if (_showEffect && propertyEffect != null)
        {
            propertyEffect.gameObject.SetActive(false);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(propertyEffect, true, false);
        }
    }
}
