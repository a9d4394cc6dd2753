/*
 * Loads guide evaluation bands keyed by id and picks the band for a score. Among bands of the
 * requested type, it looks for one whose min..max contains the score. If none does, it falls back
 * to the lowest or highest band when the score lies outside all of them.
 */
using System.Collections.Generic;
using UnityEngine;

[DataManager("guide_evaluate", null)]
public class HKGuideEvaluateDataManager : DataBaseManager<HKGuideEvaluateDataManager, table_guide_evaluate>
{
    public Dictionary<int, table_guide_evaluate> guideEvaluateModels = new Dictionary<int, table_guide_evaluate>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < this.rawDatas.Count; i++)
        {
            table_guide_evaluate terrainRate = this.rawDatas[i];
            // For a duplicate id, the first row is kept and later ones are dropped.
            if (!this.guideEvaluateModels.ContainsKey(terrainRate.id))
            {
                this.guideEvaluateModels.Add(terrainRate.id, terrainRate);
            }
        }
    }

    public table_guide_evaluate GetGuideEvaluateModelByRateValue(int _rateValue, int _type)
    {
        table_guide_evaluate retModel = null;
        table_guide_evaluate min_model = null;
        table_guide_evaluate max_model = null;

        // Scores above 100 are capped at 100; there is no lower cap.
        int rateValue = _rateValue <= 100 ? _rateValue : 100;
        foreach (table_guide_evaluate item in this.guideEvaluateModels.Values)
        {
            if (item.type == _type)
            {
                // Both bounds are inclusive, and when bands overlap the first match in enumeration
                // order wins.
                if (rateValue >= item.min && rateValue <= item.max)
                {
                    retModel = item;
                    break;
                }
                else
                {
                    // Among non-matching bands of this type, min_model tracks the smallest min and
                    // max_model the largest max.
                    if(min_model==null)
                    {
                        min_model = item;
                        max_model = item;
                    }
                    else
                    {
                        if(min_model.min > item.min)
                        {
                            min_model = item;
                        }

                        if(max_model.max < item.max)
                        {
                            max_model = item;
                        }
                    }
                }
            }
        }

        // Example: with bands 0–59 and 60–100, a score of -5 returns the 0–59 band. A score in a
        // gap between bands, or an unknown type, returns null.
        if(retModel == null)
        {
            if(min_model != null && rateValue < min_model.min)
            {
                retModel = min_model;
            }
            else if (max_model != null && rateValue > max_model.max)
            {
                retModel = max_model;
            }
        }

        return retModel;
    }
}
