/*
 * Indexes the item composition table so other code can find a recipe by row id, by the item it
 * produces, or by its single input material, and can list recipes grouped by grade. LoadTableData
 * runs first and builds the id, target-item and per-type maps from rawDatas. LoadCompleteEvent
 * then runs AnalysisData over every row, which parses consume_items into materials and fills the
 * material-keyed maps. Material keys join an occupation and a material id with "_", and the
 * getters must build them the same way. The grouped list methods filter rows by type and, for most
 * types, by the current hero's occupation read from HKSpriteManager.
 */
using System.Collections.Generic;
using UnityEngine;
using CatLib;
using System;
using Random = UnityEngine.Random;

[DataManagerAttribute("item_composite")]
public class HKItemCompositeManager : DataBaseManager<HKItemCompositeManager, table_item_composite>
{
    /// <summary>
    /// 以id为索引的数据
    /// </summary>
    public readonly Dictionary<int, table_item_composite> data = new Dictionary<int, table_item_composite>();

    /// <summary>
    /// 以productItemId为索引的数据
    /// </summary>
    public readonly Dictionary<int, List<table_item_composite>> data_key_target_item_id =
        new Dictionary<int, List<table_item_composite>>();

    /// <summary>
    /// 以原料Id为索引的数据
    /// </summary>
    public readonly Dictionary<string, table_item_composite> materialData = new Dictionary<string, table_item_composite>();
    /// <summary>
    /// Uses the same key format as materialData but holds only 装备升阶 rows, and is read through
    /// GetDataByUpStateMaterialId.
    /// </summary>
    public readonly Dictionary<string, table_item_composite> materialUpStateData = new Dictionary<string, table_item_composite>();

    /// <summary>
    /// 以类型为索引的合成数据
    /// </summary>
    public readonly Dictionary<int, Dictionary<int, table_item_composite>> mergeData = new Dictionary<int, Dictionary<int, table_item_composite>>();
    public readonly Dictionary<string, table_item_composite> normalMergeData = new Dictionary<string, table_item_composite>();
    public readonly Dictionary<string, table_item_composite> gemMergeData = new Dictionary<string, table_item_composite>();

    public readonly Dictionary<string, table_item_composite> runeMergeData = new Dictionary<string, table_item_composite>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);

        data.Clear();
        data_key_target_item_id.Clear();

        for (int i = 0; i < rawDatas.Count; i++)
        {
            var rawData = rawDatas[i];
            
            // Dictionary.Add throws ArgumentException if two rows share an id, so ids must be
            // unique across the table.
            data.Add(rawData.id, rawData);

            // Several rows may produce the same item, for example under different types, so each
            // target keeps a list in table order.
            if (!data_key_target_item_id.ContainsKey(rawData.target_item_id))
            {
                data_key_target_item_id.Add(rawData.target_item_id, new List<table_item_composite>());
            }

            data_key_target_item_id[rawData.target_item_id].Add(rawData);

            Dictionary<int, table_item_composite> typeData = null;
            if (!mergeData.TryGetValue(rawData.type, out typeData))
            {
                typeData = new Dictionary<int, table_item_composite>();
                mergeData.Add(rawData.type, typeData);
            }

            // Within one type each target item may appear only once; a second row with the same
            // type and target_item_id makes Add throw.
            typeData.Add(rawData.target_item_id, rawData);
        }
    }

    public void AnalysisData(table_item_composite _rewardModel)
    {
        // materials stays null on a row until this runs, so anything reading materials depends on
        // LoadCompleteEvent having finished.
        _rewardModel.materials = ParseMaterial(_rewardModel.consume_items);

        // type is a byte cast straight to the enum; a value matching none of the compared members
        // skips both branches below.
        HKCustomDefine.道具合成 rewardType = (HKCustomDefine.道具合成) _rewardModel.type;
     
        // Only single-material recipes get a key in materialData; rows with two or more materials
        // are reachable only by id or by target item.
        if (_rewardModel.materials.Count == 1)
        {
            if (rewardType == HKCustomDefine.道具合成.佣兵合成)
            {
                table_mercen_model mercenModel = DataBaseManager<HKMercenModelManager, table_mercen_model>.GetInstance()
                    .GetMercenSpellModel(_rewardModel.target_item_id, 1);
                if (null != mercenModel)
                {
                    // Mercenary recipes ignore occupation and are keyed under -1, e.g. material
                    // 5001 gives "-1_5001"; Add throws if another single-material mercenary recipe
                    // uses the same material.
                    materialData.Add("-1_" + _rewardModel.materials[0].Key, _rewardModel);
                }
            }
            else if (rewardType == HKCustomDefine.道具合成.装备合成)
            {
                var itemData = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance()
                    .GetItemDataById(_rewardModel.target_item_id);
                if (itemData != null)
                {
                    // The key is the target item's occupation_limit and the material id, e.g.
                    // occupation_limit 2 and material 1001 give "2_1001"; GetDataByMaterialId
                    // rebuilds it from the caller's occ_id.
                    materialData.Add(itemData.occupation_limit + "_" + _rewardModel.materials[0].Key,
                        _rewardModel);
                }
                else
                {
                    // A missing target item is only logged, and the row gets no material key.
                    Debug.Log("table_item_model is null, id is" + _rewardModel.target_item_id);
                }
            }
        }

        // This runs whatever the material count and reads materials[0], so a 装备升阶 row whose
        // consume_items parses to no pairs throws ArgumentOutOfRangeException.
        if (rewardType == HKCustomDefine.道具合成.装备升阶)
        {
            var itemData = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance()
                .GetItemDataById(_rewardModel.target_item_id);
            if (itemData != null)
            {
                materialUpStateData.Add(itemData.occupation_limit + "_" + _rewardModel.materials[0].Key,
                    _rewardModel);
            }
            else
            {
                Debug.Log("table_item_model is null, id is" + _rewardModel.target_item_id);
            }
        }
    }
    
    public override void LoadCompleteEvent()
    {
        base.LoadCompleteEvent();

        // 添加合成数据
        for (int i = 0; i < rawDatas.Count; i++)
        {
            var rawData = rawDatas[i];
            AnalysisData(rawData);
        }
    }
    
    /// <summary>
    /// Walks the rows producing item_model_id in table order and returns the first whose type
    /// equals _type and that passes a check: 佣兵合成 rows need a mercenary model for the target at 1,
    /// other types need the item's occupation_limit to be -1 or occ_id. Returns null when the item
    /// has no rows or none pass.
    /// </summary>
    public table_item_composite GetDataByItemId(int item_model_id, HKCustomDefine.道具合成 _type, int occ_id)
    {
        var type = (int)_type;
        table_item_composite retItemComposite = null;
        table_item_model itemModel = null;
        if (data_key_target_item_id.ContainsKey(item_model_id))
        {
            List<table_item_composite> mData = data_key_target_item_id[item_model_id];
            for (int i = 0; i < mData.Count; i++)
            {
                retItemComposite = mData[i];
                if (retItemComposite.type == type)
                {
                    if (retItemComposite.type == (int) HKCustomDefine.道具合成.佣兵合成)
                    {
                        table_mercen_model mercenModel = DataBaseManager<HKMercenModelManager, table_mercen_model>
                            .GetInstance()
                            .GetMercenSpellModel(retItemComposite.target_item_id, 1);
                        if (null != mercenModel)
                        {
                            return retItemComposite;
                        }
                    }
                    else
                    {
                        // item_model_id equals this row's target_item_id, so the same item model
                        // is fetched again for each matching row.
                        itemModel = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance()
                            .GetItemDataById(item_model_id);
                        if (itemModel != null)
                        {
                            if (itemModel.occupation_limit == -1 || itemModel.occupation_limit == occ_id)
                            {
                                return retItemComposite;
                            }
                        }
                    }
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Parses "id|count" pairs separated by '#', e.g. "1001|3#1002|5" gives (1001,3) and (1002,5).
    /// Empty segments and segments without exactly one '|' are skipped; a non-numeric part makes
    /// int.Parse throw, and a null string throws on Split.
    /// </summary>
    private List<KeyValuePair<int, int>> ParseMaterial(string _str)
    {
        List<KeyValuePair<int, int>> materialList = new List<KeyValuePair<int, int>>();
        string[] consumes = _str.Split('#');
        if (consumes.Length > 0)
        {
            for (int i = 0; i < consumes.Length; i++)
            {
                string cStr = consumes[i];
                if (string.IsNullOrEmpty(cStr))
                    continue;

                string[] cArrStr = cStr.Split('|');
                if (cArrStr.Length != 2)
                    continue;

                materialList.Add(new KeyValuePair<int, int>(int.Parse(cArrStr[0]), int.Parse(cArrStr[1])));
            }
        }

        return materialList;
    }

    /// <summary>
    /// 通过材料道具Id获取合成数据
    /// </summary>
    /// <param name="materialId"></param>
    /// <returns></returns>
    public table_item_composite GetDataByMaterialId(int materialId, int occ_id)
    {
        // Returns null when no single-material recipe has this key; passing -1 as occ_id reaches
        // mercenary recipes and equipment whose occupation_limit is -1.
        table_item_composite mergeModel = null;
        if (!materialData.TryGetValue(occ_id+"_"+materialId, out mergeModel))
        {
        }

        return mergeModel;
    }
    /// <summary>
    /// Same lookup against 装备升阶 recipes only, returning null when the key is absent.
    /// </summary>
    public table_item_composite GetDataByUpStateMaterialId(int materialId, int occ_id)
    {
        table_item_composite mergeModel = null;
        if (!materialUpStateData.TryGetValue(occ_id + "_" + materialId, out mergeModel))
        {
        }

        return mergeModel;
    }
    
    /// <summary>
    /// 通过ID获取合成数据
    /// </summary>
    /// <param name="_id"></param>
    /// <returns></returns>
    public table_item_composite GetDataById(int _id)
    {
        // Returns null for an unknown id.
        table_item_composite mergeModel = null;
        if (!data.TryGetValue(_id, out mergeModel))
        {
        }

        return mergeModel;
    }

    /// <summary>
    /// Groups 宝石合成 recipes by the target item's grade_limit, keeping those whose occupation_limit
    /// is -1 or matches the current hero's occupation; recipes whose target item is not found are
    /// dropped. Each call builds a new dictionary, with lists in the order data enumerates.
    /// </summary>
    public Dictionary<int, List<table_item_composite>> GetGemMergeData()
    {
        var occId = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
        Dictionary<int, List<table_item_composite>> retD = new Dictionary<int, List<table_item_composite>>();
        // The loop variable hides the data field, so inside the loop data is a single row.
        foreach (var data in data.Values)
        {
            List<table_item_composite> gradeList = null;
            if (data.type == (byte) HKCustomDefine.道具合成.宝石合成)
            {
                var itemModel =
                    DataBaseManager<HKItemDataManager, table_item_model>.GetInstance()
                        .GetItemDataById(data.target_item_id);
                if (itemModel != null)
                {
                    if (itemModel.occupation_limit == -1 || occId == itemModel.occupation_limit)
                    {
                        if (!retD.TryGetValue((int) itemModel.grade_limit, out gradeList))
                        {
                            gradeList = new List<table_item_composite>();
                            retD.Add((int) itemModel.grade_limit, gradeList);
                        }

                        gradeList.Add(data);
                    }
                }
            }
        }

        return retD;
    }

    /// <summary>
    /// Groups recipes of the given type as GetGemMergeData does and also returns, per grade, the
    /// name_i18n of the first target item seen in that grade, e.g. the first grade-3 item sets
    /// grade_name_list[3].
    /// </summary>
    public Dictionary<int, List<table_item_composite>> GetChipMergeData(HKCustomDefine.道具合成 _type, out Dictionary<int, string> grade_name_list)
    {
        var occId = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
        Dictionary<int, List<table_item_composite>> retD = new Dictionary<int, List<table_item_composite>>();
        grade_name_list = new Dictionary<int, string>();
        int _typeI = (int)_type;
        foreach (var data in data.Values)
        {
            List<table_item_composite> gradeList = null;
            if (data.type == _typeI)
            {
                var itemModel =
                    DataBaseManager<HKItemDataManager, table_item_model>.GetInstance()
                        .GetItemDataById(data.target_item_id);
                if (itemModel != null)
                {
                    if (itemModel.occupation_limit == -1 || occId == itemModel.occupation_limit)
                    {
                        if (!retD.TryGetValue((int) itemModel.grade_limit, out gradeList))
                        {
                            gradeList = new List<table_item_composite>();
                            retD.Add((int) itemModel.grade_limit, gradeList);
                            grade_name_list.Add((int)itemModel.grade_limit,itemModel.name_i18n);
                        }

                        gradeList.Add(data);
                    }
                }
            }
        }

        return retD;
    }

    /// <summary>
    /// Groups rows of the given type by grade_limit with no occupation filter; only rows whose
    /// target item is missing are left out.
    /// </summary>
    public Dictionary<int, List<table_item_composite>> GetNormorMergeData(HKCustomDefine.道具合成 _type)
    {
        var occId = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
        Dictionary<int, List<table_item_composite>> retD = new Dictionary<int, List<table_item_composite>>();
        int _typeI = (int)_type;
        foreach (var data in data.Values)
        {
            List<table_item_composite> gradeList = null;
            if (data.type == _typeI)
            {
                var itemModel =
                    DataBaseManager<HKItemDataManager, table_item_model>.GetInstance()
                        .GetItemDataById(data.target_item_id);
                if (itemModel != null)
                {
                    if (!retD.TryGetValue((int) itemModel.grade_limit, out gradeList))
                    {
                        gradeList = new List<table_item_composite>();
                        retD.Add((int) itemModel.grade_limit, gradeList);
                    }

                    gradeList.Add(data);
                }
            }
        }

        return retD;
    }
    
    /// <summary>
    /// Uses the same grouping and occupation filter as GetGemMergeData, for 符文合成 rows.
    /// </summary>
    public Dictionary<int, List<table_item_composite>> GetRuneMergeData()
    {
        var occId = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
        Dictionary<int, List<table_item_composite>> retD = new Dictionary<int, List<table_item_composite>>();
        foreach (var data in data.Values)
        {
            List<table_item_composite> gradeList = null;
            if (data.type == (byte) HKCustomDefine.道具合成.符文合成)
            {
                var itemModel =
                    DataBaseManager<HKItemDataManager, table_item_model>.GetInstance()
                        .GetItemDataById(data.target_item_id);
                if (itemModel != null)
                {
                    if (itemModel.occupation_limit == -1 || occId == itemModel.occupation_limit)
                    {
                        if (!retD.TryGetValue((int) itemModel.grade_limit, out gradeList))
                        {
                            gradeList = new List<table_item_composite>();
                            retD.Add((int) itemModel.grade_limit, gradeList);
                        }

                        gradeList.Add(data);
                    }
                }
            }
        }

        return retD;
    }
    
    
    /// <summary>
    /// Picks the grouping for the type; grade_name_list is filled only for 佣兵碎片合成, 坐骑碎片合成 and
    /// 翅膀碎片合成 and is returned empty for every other type.
    /// </summary>
    public Dictionary<int, List<table_item_composite>> GetMergeModelsByType(HKCustomDefine.道具合成 _type, out Dictionary<int, string> grade_name_list)
    {
        grade_name_list = new Dictionary<int, string>();
        switch (_type)
        {
            case HKCustomDefine.道具合成.宝石合成: return GetGemMergeData();
            case HKCustomDefine.道具合成.符文合成: return GetRuneMergeData();
            case HKCustomDefine.道具合成.佣兵碎片合成:return GetChipMergeData(_type,out grade_name_list);
            case HKCustomDefine.道具合成.坐骑碎片合成:return GetChipMergeData(_type,out grade_name_list);
            case HKCustomDefine.道具合成.翅膀碎片合成:return GetChipMergeData(_type,out grade_name_list);
            default: return GetNormorMergeData(_type);
        }
    }

    /// <summary>
    /// Returns 套装合成 recipes as one flat list without grade grouping, filtered by the current hero's
    /// occupation in the same way.
    /// </summary>
    public List<table_item_composite> GetSuitMergeData()
    {
        var occId = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
        List<table_item_composite> retD = new List<table_item_composite>();
        foreach (var data in data.Values)
        {
            if (data.type == (byte) HKCustomDefine.道具合成.套装合成)
            {
                var itemModel =
                    DataBaseManager<HKItemDataManager, table_item_model>.GetInstance()
                        .GetItemDataById(data.target_item_id);
                if (itemModel != null)
                {
                    if (itemModel.occupation_limit == -1 || occId == itemModel.occupation_limit)
                    {
                        retD.Add(data);
                    }
                }
            }
        }

        return retD;
    }
}
