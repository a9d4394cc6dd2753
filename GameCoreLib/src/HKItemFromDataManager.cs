/*
 * Turns an item's source strings into display entries for the ways the item can be obtained. Every
 * public list method goes through GetWayItemDataList(string, string), which parses the instance
 * string first and the module string second into one list. The item-level overloads then drop any
 * entry whose wayName was already seen, keeping the first. Parsed entries are cached per id in two
 * dictionaries, so later lookups return the same GetWayItemData objects. CanReachInstance and
 * CanReachModel separately answer whether a source is available now.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;

/// <summary>
/// 物品获取途径数据管理
/// </summary>
public class HKItemFromDataManager : HKSingletonMonoBehaviour<HKItemFromDataManager>
{

    /// <summary>
    /// Cache of instance-source entries keyed by instance id. Entries are shared, so a change made
    /// to one returned object shows up in every later result for that id.
    /// </summary>
    private Dictionary<int, GetWayItemData> instanceWaysDic = new Dictionary<int, GetWayItemData>();
    /// <summary>
    /// Cache of module-source entries keyed by the raw module id, including ids of 1000000 and
    /// above.
    /// </summary>
    private Dictionary<int, GetWayItemData> modelWaysDic = new Dictionary<int, GetWayItemData>();

    /// <summary>
    /// Returns an empty list for a null model. As an example, instance string "3#1|5#0" and module
    /// string "12#0" give three entries in that order. A later entry whose wayName equals an
    /// earlier one is dropped.
    /// </summary>
    public List<GetWayItemData> GetWayItemDataList(table_item_model _itemModel)
    {
        if (_itemModel == null)
        {
            return new List<GetWayItemData>();
        }

        string fromInstance = _itemModel.come_from_instance;
        string fromModucle = _itemModel.come_from_ids;

        List<string> strList = new List<string>();
        List<GetWayItemData> waysList = new List<GetWayItemData>();
        List<GetWayItemData> list = GetWayItemDataList(fromInstance, fromModucle);
        for(int i=0;i<list.Count;i++){
            if (!strList.Contains(list[i].wayName))
            {
                waysList.Add(list[i]);
                strList.Add(list[i].wayName);
            }
        }

        return waysList;
    }
    /// <summary>
    /// Merges the sources of several items in item order, keeping only the first entry for each
    /// wayName across all of them. Null elements add nothing, but the list itself must not be null.
    /// </summary>
    public List<GetWayItemData> GetWayItemDataList(List<table_item_model> _itemModelList)
    {
        List<GetWayItemData> waysList = new List<GetWayItemData>();
        List<string> strList = new List<string>();

        List<GetWayItemData> list = new List<GetWayItemData>();

        for (int i = 0; i < _itemModelList.Count; i++)
        {
            list = GetWayItemDataList(_itemModelList[i]);
            for (int j = 0; j < list.Count; j++)
            {
                if (!strList.Contains(list[j].wayName))
                {
                    waysList.Add(list[j]);
                    strList.Add(list[j].wayName);
                }
            }
        }
        return waysList;
    }

    /// <summary>
    /// Instance entries always come before module entries because both parsers append to the same
    /// list in this order.
    /// </summary>
    public List<GetWayItemData> GetWayItemDataList(string _fromInstance, string _fromModules)
    {
        List<GetWayItemData> dungeonList = new List<GetWayItemData>();
        dungeonList = GetComeFromInstanceData(_fromInstance, ref dungeonList);
        dungeonList = GetComeFromIdsData(_fromModules, ref dungeonList);
        return dungeonList;
    }

    /// <summary>
    /// Parses entries of the form id#flag separated by '|'. Empty pieces and pieces without exactly
    /// one '#' are skipped, and a non-numeric id or flag makes int.Parse throw.
    /// </summary>
    List<GetWayItemData> GetComeFromInstanceData(string _comeFromInstance, ref List<GetWayItemData> _waysList)
    {

        if (!string.IsNullOrEmpty(_comeFromInstance))
        {
            string[] strArray = _comeFromInstance.Split('|');

            foreach (string strInstance in strArray)
            {
                string[] str = strInstance.Split('#');
                if (!string.IsNullOrEmpty(strInstance) && str.Length == 2)
                {
                    GetWayItemData data = null;
                    int instanceId = int.Parse(str[0]);
                    // On a cache hit the stored entry is reused as is, so its recommended flag
                    // keeps the value parsed the first time this id was seen.
                    if (instanceWaysDic.ContainsKey(instanceId))
                    {
                        data = instanceWaysDic[instanceId];
                    }
                    else
                    {
                        data = new GetWayItemData();
                        table_instance_model tModel = DataBaseManager<HKInstanceModelManager, table_instance_model>.GetInstance().GetInstanceModelById(instanceId);
                        if (tModel != null)
                        {
                            // Difficulty 2 selects the other format string. Either format gets
                            // CommonTools.GetMaxNumByNum of the chapter id and the instance_order
                            // value.
                            string strFormat = tModel.difficulty == 2 ? HKI18NDefine.InstanceFromWayDiff : HKI18NDefine.InstanceFromWay;
                            string strWYName = string.Format(strFormat, CommonTools.GetMaxNumByNum(tModel.chapter_id), tModel.instance_order);
                            data.wayName = strWYName;
                        }
                        else
                        {
                            // With no table row, the bare id becomes the name so the entry still
                            // appears.
                            data.wayName = instanceId.ToString();
                        }
                        data.wayIcon = GetTanxianIcon();
                        data.isRecommond = int.Parse(str[1]) == 1 ? true : false;
                        data.fromType = HKUIGetWayItem.FromTypeDefine.InstanceType;
                        data.value = instanceId;
                        instanceWaysDic.Add(instanceId, data);
                    }
                    _waysList.Add(data);
                }
            }
        }
        return _waysList;
    }

    /// <summary>
    /// Uses the same id#flag format and skipping rules as the instance parser, but looks the ids up
    /// in the module-open table.
    /// </summary>
    List<GetWayItemData> GetComeFromIdsData(string _comeFromIds, ref List<GetWayItemData> _waysList)
    {
        if (!string.IsNullOrEmpty(_comeFromIds))
        {
            string[] strArray = _comeFromIds.Split('|');
            foreach (string str in strArray)
            {
                string[] strArray2 = str.Split('#');
                if (!string.IsNullOrEmpty(str) && strArray2.Length == 2)
                {
                    GetWayItemData data = null;
                    int moduleId = int.Parse(strArray2[0]);
                    if (modelWaysDic.ContainsKey(moduleId))
                    {
                        data = modelWaysDic[moduleId];
                    }
                    else
                    {
                        data = new GetWayItemData();
                        table_model_open moduleData = DataBaseManager<HKModuleOpenManager, table_model_open>.GetInstance().GetModuleOpenDataByModuleId((HKModuleDefine.moduleType)moduleId);
                        if (moduleData != null)
                        {
                            data.wayIcon = moduleData.model_icon;
                            data.wayName = moduleData.model_name_i18n;
                        }
                        else
                        {
                            data.wayIcon = string.Empty;
                            data.wayName = moduleId.ToString();
                        }
                        data.isRecommond = int.Parse(strArray2[1]) == 1 ? true : false;
                        data.fromType = HKUIGetWayItem.FromTypeDefine.ModuleType;
                        // Ids of 1000000 and above keep a number in their low six digits. For
                        // example, 1000005 gives value 57, subValue 5 and the name "Vip 5", which
                        // replaces any name taken from the table.
                        if (moduleId >= 1000000)
                        {
                            data.value = 57;
                            data.subValue = moduleId % 1000000;
                            data.wayName = string.Format("Vip {0}", data.subValue);
                        }
                        else
                        {
                            data.value = moduleId;
                        }
                        modelWaysDic.Add(moduleId, data);
                    }
                    _waysList.Add(data);
                }
            }
        }
        return _waysList;
    }

    /// <summary>
    /// True when the chapter data manager has data for this instance id.
    /// </summary>
    public bool CanReachInstance(int _instanceId)
    {
        HKFuBenItemData fbData = HKChapterDataManager.GetInstance().GetFuBenDatById(_instanceId);
        if (fbData != null)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Casts the id to the module enum and reports whether the open-data manager treats that module
    /// as open.
    /// </summary>
    public bool CanReachModel(int _modelId)
    {
        if (HKModuleOpenDataManager.GetInstance().IsOpen((HKModuleDefine.moduleType)_modelId))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Every instance entry uses this icon: the world map module's icon, or an empty string when
    /// that module has no table row.
    /// </summary>
    string GetTanxianIcon()
    {
        string icon = string.Empty;
        table_model_open moduleData = DataBaseManager<HKModuleOpenManager, table_model_open>.GetInstance().GetModuleOpenDataByModuleId(HKModuleDefine.moduleType.worldMap);
        if (moduleData != null)
        {
            icon = moduleData.model_icon;
        }
        return icon;
    }

}
