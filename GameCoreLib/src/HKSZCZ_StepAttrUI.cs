/*
 * Shows a growth type's current stage attributes as rows of name, value and bonus labels, and
 * returns the power figure from the same lookup. Awake hides every row. SetData fetches the type's
 * SZCZ_Vo from HKSZCZDataManager and asks it for its true step properties. It fills one row per
 * property key and hides the rows left over. CompareProperty diffs two table rows' base properties
 * by key.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public class HKSZCZ_StepAttrUI : MonoBehaviour
{
    public UILabel attrTitleLabel;
    /// <summary>
    /// Parallel lists: row i uses element i of all three, so propertyValueLabels and
    /// propertyAddLabels must be at least as long as propertyKeyLabels.
    /// </summary>
    public List<UILabel> propertyKeyLabels;
    public List<UILabel> propertyValueLabels;
    public List<UILabel> propertyAddLabels;

    /// <summary>
    /// Cached from the last SetData call.
    /// </summary>
    private SZCZ_Vo voData;

    /// <summary>
    /// Hiding every row here means nothing shows until SetData fills the rows it needs.
    /// </summary>
    void Awake()
    {
        for (int i = 0; i < propertyKeyLabels.Count; i++)
            propertyKeyLabels[i].alpha = 0;
        for (int i = 0; i < propertyValueLabels.Count; i++)
            propertyValueLabels[i].alpha = 0;
        for (int i = 0; i < propertyAddLabels.Count; i++)
            propertyAddLabels[i].alpha = 0;
    }

    /// <summary>
    /// The returned value is the powerlvl out-parameter of GetTrueStepPropertys. Callers read it
    /// after the labels are filled.
    /// </summary>
    public double SetData(table_soul_weapon now_model)
    {
        voData = HKSingletonMonoBehaviour<HKSZCZDataManager>.GetInstance().GetDataByType((HKCustomDefine.数值成长系统)now_model.type);
        // The title label is optional, and the rows are filled either way.
        if (attrTitleLabel != null)
        {
            attrTitleLabel.text = string.Format("{0}Stats", HKI18NDefine.GetSZCZ_Name((HKCustomDefine.数值成长系统)now_model.type));
        }
        double powerlvl;
        // Each entry maps a property key to a pair: Key is the value shown, and Value is the bonus
        // shown after a plus sign.
        Dictionary<int, KeyValuePair<double, double>> truePropertys = voData.GetTrueStepPropertys(voData.type, out powerlvl);
        // Rows follow the dictionary's key enumeration order. Keys past the number of label rows
        // are not shown.
        List<int> keys = truePropertys.Keys.ToList<int>();
        Dictionary<int, double> addPropertys = new Dictionary<int, double>();
        for (int i = 0; i < propertyKeyLabels.Count; i++)
        {
            var keyLabel = propertyKeyLabels[i];
            var showValueLabel = propertyValueLabels[i];
            var addValueLabel = propertyAddLabels[i];
            // With 3 keys and 5 rows, rows 0-2 are filled and rows 3-4 are hidden.
            if (i < keys.Count)
            {
                int key = keys[i];
                keyLabel.alpha = 1;
                HKPropertyType prType = HKSpritePropertyDefine.GetPropertyType(key);
                keyLabel.text = prType.keyname;

                showValueLabel = propertyValueLabels[i];
                showValueLabel.alpha = 1;
                var value = truePropertys[key];
                // A zero from GetKeyByPercentKey is treated as a flat stat; anything else appends
                // "%". A pair (120, 15) gives "120" and "+15" when flat, and "120%" and "+15%"
                // otherwise.
                if (HKSpritePropertyDefine.GetKeyByPercentKey(key) == 0)
                {
                    showValueLabel.text = value.Key + "";
                    // A bonus of zero or less hides the add label, so a bonus from an earlier call
                    // does not stay visible.
                    if (value.Value > 0)
                    {
                        addValueLabel.alpha = 1;
                        addValueLabel.text = "+" + value.Value + "";
                    }
                    else
                    {
                        addValueLabel.alpha = 0;
                    }
                }
                else
                {
                    showValueLabel.text = value.Key + "%";
                    if (value.Value > 0)
                    {
                        addValueLabel.alpha = 1;
                        addValueLabel.text = "+" + value.Value + "%";
                    }
                    else
                    {
                        addValueLabel.alpha = 0;
                    }
                }
            }
            else
            {
                keyLabel.alpha = 0;
                showValueLabel.alpha = 0;
                addValueLabel.alpha = 0;
            }
        }
        return powerlvl;
    }

    /// <summary>
    /// For each base property of now_model, it finds entries in next_model with the same key and
    /// records next minus now. For example, attack 100 becoming 130 gives 30. Keys found in only
    /// one model are left out, and a null model gives an empty dictionary. Dictionary.Add throws if
    /// a key matches more than once.
    /// </summary>
    private Dictionary<int, double> CompareProperty(table_soul_weapon now_model, table_soul_weapon next_model)
    {
        if (now_model == null || next_model == null) return new Dictionary<int, double>();
        List<HKProperty> now_Properties = now_model.baseProperty;
        List<HKProperty> next_Properties = next_model.baseProperty;
        Dictionary<int, double> spiritProperties = new Dictionary<int, double>();
        double value = 0;
        for (int i = 0; i < now_Properties.Count; i++)
        {
            int key = now_Properties[i].propertyKey;
            for (int j = 0; j < next_Properties.Count; j++)
            {
                if (now_Properties[i].propertyKey == next_Properties[j].propertyKey)
                {
                    value = next_Properties[j].GetPropertyValue() - now_Properties[i].GetPropertyValue();
                    spiritProperties.Add(key, value);
                }
            }
        }
        return spiritProperties;
    }
}
