/*
 * Indexes instance_model table rows by id after the base table load, and answers lookups over
 * them: by id, by defence config id, by chapter and difficulty, and which rows name a given id in
 * their unlock string. Most queries scan every value in a linear pass. The chapter queries keep
 * only instance_type 1 rows. LastInstanceIdOfChapter, the guide lookup and the first-chapter list
 * all build on GetInstanceModelListById with difficulty 1. LoadTableData must run before any
 * query, because every method reads only instanceModels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[DataManager(DataManagerAttribute.Instance_Model)]
public class HKInstanceModelManager : DataBaseManager<HKInstanceModelManager, table_instance_model>
{
    /// <summary>
    /// Keyed by row id and filled only by LoadTableData, which never clears it, so an id already
    /// present keeps its earlier row, across reloads too.
    /// </summary>
    public Dictionary<int, table_instance_model> instanceModels = new Dictionary<int, table_instance_model>();

    public void ReLoadAllData()
    {
    }

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_instance_model data = rawDatas[i];
            if (!instanceModels.ContainsKey(data.id))
            {
                instanceModels.Add(data.id, data);
            }
        }
    }


    public table_instance_model GetInstanceModelById(int _id)
    {
        table_instance_model model = null;
        // A missing id logs an error and returns null, so callers must check the result for null.
        if (!instanceModels.TryGetValue(_id, out model))
        {
            Debug.LogError("id =" + _id + " 冤有头债有主,阿强干的，去吧少年！Ps:(instance_model删除据点id，服务器还记录着玩家有此id数据，但是本地找不到)");
        }
        return model;
    }

    /// <summary>
    /// 据点解锁解锁
    /// </summary>
    /// <param name="_id"></param>
    /// <returns></returns>
    public List<table_instance_model> UnlockInstanceByModelId(int _id)
    {
        List<table_instance_model> list = null;
        table_instance_model model = GetInstanceModelById(_id);
        // Returns null, not an empty list, when the id itself is unknown; an empty list means the
        // id exists but no row names it.
        if (model == null)
        {
            return list;
        }
        list = new List<table_instance_model>();
        foreach (var item in instanceModels.Values)
        {
            // Tests with string.Contains on the raw text of unlock_instance_model_ids rather than
            // splitting it into ids; rows with a null string are passed over.
            if (item.unlock_instance_model_ids != null && item.unlock_instance_model_ids.Contains(_id.ToString()))
            {
                list.Add(item);
            }
        }
        return list;
    }

    public List<table_instance_model> GetInstanceModelListById(int _chapterId, int _difficulty)
    {
        List<table_instance_model> InstanceModelList = new List<table_instance_model>();
        table_instance_model model = null;
        foreach (var item in instanceModels.Values)
        {
            model = item;
            // Only instance_type 1 rows count, and the result follows the dictionary's value
            // enumeration order, not id order.
            if (model.chapter_id == _chapterId && model.difficulty == _difficulty && model.instance_type == 1)
            {
                InstanceModelList.Add(model);
            }
        }

        return InstanceModelList;
    }

    public int LastInstanceIdOfChapter(int _chapterId)
    {
        List<table_instance_model> list = GetInstanceModelListById(_chapterId, 1);
        // Starts at 0, so a chapter with no matching rows returns 0; for example, ids 101, 103 and
        // 102 give 103.
        int maxId = 0;
        for (int i = 0; i < list.Count; i++)
        {
            table_instance_model data = list[i];
            if (maxId < data.id)
            {
                maxId = data.id;
            }
        }

        return maxId;
    }

    public table_instance_model GetInstanceModelByConfigId(int _configId)
    {
        // Copies the keys so the loop reads a fixed snapshot, and returns the first row found with
        // that config id, or null.
        int[] keys = instanceModels.Keys.ToArray();
        for (int i = 0; i < keys.Length; i++)
        {
            table_instance_model model = instanceModels[keys[i]];
            if (model.defence_instance_config_id == _configId)
            {
                return model;
            }
        }
        return null;
    }

    public int MaxChapterId(int _difficulty)
    {
        // Counts every instance type at the given difficulty, and returns 0 when no row matches.
        int maxChapterId = 0;
        int[] keys = instanceModels.Keys.ToArray();
        for (int i = 0; i < keys.Length; i++)
        {
            table_instance_model model = instanceModels[keys[i]];
            if (model.difficulty == _difficulty && maxChapterId < model.chapter_id)
            {
                maxChapterId = model.chapter_id;
            }
        }

        return maxChapterId;
    }

    /// <summary>
    /// 获取的通用引导打的据点编号
    /// </summary>
    /// <returns></returns>
    public int GetGuideMaxtInstanceModelId()
    {
        List<table_instance_model> list = GetInstanceModelListById(1, 1);

        // With four or more rows it takes the third row's id, otherwise the first; at least one
        // chapter 1, difficulty 1, type 1 row must exist.
        if (list.Count >= 4)
        {
            return list[2].id;
        }

        return list[0].id;
    }

    /// <summary>
    /// 获取第一章据点
    /// </summary>
    /// <returns></returns>
    /// tolua exclude
    public List<table_instance_model> GetFirstChapterInstanceModelId()
    {
        // Uses the same filter as the guide lookup: chapter 1, difficulty 1, instance_type 1.
        List<table_instance_model> list = GetInstanceModelListById(1, 1);
        return list;
    }
}
