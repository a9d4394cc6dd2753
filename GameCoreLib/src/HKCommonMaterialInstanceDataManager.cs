/*
 * Stores one server progress record per activity id and answers queries about it: the record's
 * difficulty, purchased entries, remaining entries and an unlock state for a difficulty row.
 * Lookups for an id with no record return null or 0 instead of throwing, so such an activity reads
 * as nothing cleared and nothing bought. Entry counts add the activity table's base count to the
 * record's purchase and entry numbers.
 */
using System.Collections.Generic;

public class HKCommonMaterialInstanceDataManager : HKSingletonMonoBehaviour<HKCommonMaterialInstanceDataManager>
{
    private Dictionary<int, HKCommonMaterialInstanceServerModel> dataDic = new Dictionary<int, HKCommonMaterialInstanceServerModel>();

    public void ClearData()
    {
        this.dataDic.Clear();
    }

    public void SetData(Dictionary<int, HKCommonMaterialInstanceServerModel> _dic)
    {
        // The passed dictionary itself becomes the store, so later ChangeData or ClearData calls
        // modify the caller's dictionary.
        this.dataDic = _dic;
    }

    public void ChangeData(HKCommonMaterialInstanceServerModel _model)
    {
        // Upserts by activityId: an existing record is replaced, otherwise a new one is added.
        if (this.dataDic.ContainsKey(_model.activityId))
        {
            this.dataDic[_model.activityId] = _model;
        }
        else
        {
            this.dataDic.Add(_model.activityId, _model);
        }
    }

    public HKCommonMaterialInstanceServerModel GetModelBuyId(int _activityId)
    {
        if (!this.dataDic.ContainsKey(_activityId))
        {
            return null;
        }
        return this.dataDic[_activityId];
    }

    public int GetDiffById(int _activityId)
    {
        if (!this.dataDic.ContainsKey(_activityId))
        {
            return 0;
        }
        return this.dataDic[_activityId].difficulty;
    }

    public int GetBuyNumById(int _activityId)
    {
        if (!this.dataDic.ContainsKey(_activityId))
        {
            return 0;
        }
        return this.dataDic[_activityId].buyNum;
    }

    /// <summary>
    /// Returns 1 when the record's difficulty reaches the row's difficulty, 2 when the hero level
    /// meets need_level, and 3 otherwise; for example, record difficulty 2, row difficulty 3,
    /// need_level 30 and hero level 35 give 2.
    /// </summary>
    public int GetState(table_material_instance _data)
    {
        int diffById = this.GetDiffById(_data.activity_id);
        if (diffById >= _data.difficulty)
        {
            return 1;
        }
        int level = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level;
        if (level >= _data.need_level)
        {
            return 2;
        }
        return 3;
    }

    public int GetMaxEnterNum(int _activityId)
    {
        table_activity activityById = DataBaseManager<HKTableActivityDataManager, table_activity>.GetInstance().GetActivityById(_activityId);
        HKCommonMaterialInstanceServerModel modelBuyId = this.GetModelBuyId(_activityId);
        // The base count applies without a record; for example, activity_count 3 with buyNum 2
        // gives 5.
        int num = activityById.activity_count;
        if (modelBuyId != null)
        {
            num = activityById.activity_count + modelBuyId.buyNum;
        }
        return num;
    }

    public int GetLastEnterNum(int _activityId)
    {
        table_activity activityById = DataBaseManager<HKTableActivityDataManager, table_activity>.GetInstance().GetActivityById(_activityId);
        HKCommonMaterialInstanceServerModel modelBuyId = this.GetModelBuyId(_activityId);
        // For example, activity_count 3, buyNum 1 and enterNum 2 leave 2; with no record the full
        // base count remains.
        int num = 0;
        int num2 = activityById.activity_count;
        if (modelBuyId != null)
        {
            num = modelBuyId.enterNum;
            num2 = activityById.activity_count + modelBuyId.buyNum;
        }
        return num2 - num;
    }

    public string GetSelectedTip(table_material_instance _model)
    {
        int state = this.GetState(_model);
        if (state == 3)
        {
            return _model.need_level + "Lv. Unlock";
        }
        if (state == 2)
        {
            int diffById = this.GetDiffById(_model.activity_id);
            // No tip for the row right after the record's difficulty, including difficulty 1 when
            // nothing is cleared.
            if (diffById == 0 && _model.difficulty == 1)
            {
                return string.Empty;
            }
            if (diffById + 1 == _model.difficulty)
            {
                return string.Empty;
            }
            // Otherwise the tip names the next difficulty to clear; for example, record difficulty
            // 1 with row 3 selected looks up difficulty 2.
            table_material_instance dataById = DataBaseManager<HKMaterialInstanceManager, table_material_instance>.GetInstance().GetDataById(_model.activity_id, diffById + 1);
            return string.Format("Clear {0} difficulty to challenge", dataById.name_i18n);
        }
        return string.Empty;
    }
}
