/*
 * Loads the newbie guide table and normalizes each row. It turns 0/1 columns into bools, parses
 * comma-separated offsets into vectors, and splits the highlight object path into parent and name.
 * Rows are then grouped by guide id and, inside each guide, by subseq_index; the first row for
 * each pair is kept. Callers use this nested map to count a guide's steps, fetch one step, or
 * reset step state. Per-hero trigger flags are persisted through IConfigManager under keys made of
 * heroId plus a fixed name. GuideZuoQi reads and writes one of these flags so that the mount guide
 * starts only once.
 */
using System;
using System.Collections.Generic;
using CatLib;
using ElnoDex;
using UnityEngine;
using XLua;

///<summary>
///新手引导表
///</summary>
[DataManager("guide_newbie")]
public class HKGuideModelDataManager : DataBaseManager<HKGuideModelDataManager, table_guide_newbie>
{
    //魔晶奖励领取
    public int m_mojingId = 26;

    //台堂升级
    public int m_taitangId = 46;

    //自动战斗
    public int m_autoFight = 106;

    //快速装备提升
    public int m_quickEquip = 158;

    //宝箱奖励领取
    public int m_clickBoxReward = 159;

    //套装预览
    public int m_taoZhuangYuLan = 171;

    //激活套装
    public int m_taozhuangActive = 207;

    //坐骑激活
    public int m_zuoQiActive = 215;

    //id  subID
    public Dictionary<int, Dictionary<int, table_guide_newbie>> m_guideModelDic = new RadicalFramework.DefaultDictionary<int, Dictionary<int, table_guide_newbie>>();

    public HKGuideModelDataManager() : base()
    {
    }

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName); //load基础数据

        var _index = 0; //子序列
        var _mainId = 0; //主id
        Dictionary<int, table_guide_newbie> _dic = null;
        table_guide_newbie _temData = null;

        // Both parsers run on every row, including duplicates that are not stored afterwards.
        foreach (var _baseModel in rawDatas)
        {
            SetSomeValue(_baseModel);
            AnalysisHigtLight(_baseModel);

            _index = _baseModel.subseq_index;
            _mainId = _baseModel.id;

            // A guide id seen for the first time gets a new inner map. For a known id, a repeated
            // subseq_index keeps the earlier row.
            if (m_guideModelDic.TryGetValue(_mainId, out _dic))
            {
                if (!_dic.TryGetValue(_index, out _temData))
                {
                    _dic.Add(_index, _baseModel);
                }
            }
            else
            {
                var _data = new Dictionary<int, table_guide_newbie>();
                _data.Add(_index, _baseModel);

                _dic = _data;

                m_guideModelDic.Add(_mainId, _dic);
            }

            // This branch only writes a log line for guide 41, step 4; it changes no data.
            if (_baseModel.id == 41 && _baseModel.subseq_index == 4)
            {
                HKDebug.Log($"佣兵技能升级所需的引导数据{_baseModel.highlight_name}????????????????????");
            }
        }
    }

    private void SetSomeValue(table_guide_newbie _baseModel)
    {
        // Only the value 1 counts as true. Any other number, for example 2, gives false.
        _baseModel.showjoy_bool = _baseModel.showjoy == 1 ? true : false;
        _baseModel.mask_guidestart_bool = _baseModel.mask_guidestart == 1 ? true : false;
        _baseModel.showJoy_finish_bool = _baseModel.showJoy_finish == 1 ? true : false;
        _baseModel.pause_bool = _baseModel.pause == 1 ? true : false;
        _baseModel.commit_bool = _baseModel.commit == 1 ? true : false;

        // Here the separator is a comma, not '|'. Text such as "0,1,0" becomes (0, 1, 0). A wrong
        // part count only logs a config error and leaves the vector unset.
        if (!string.IsNullOrEmpty(_baseModel.highlight_offeset))
        {
            var _offset = _baseModel.highlight_offeset.Split(',');

            if (_offset.Length == 3)
            {
                _baseModel.highlight_offeset_v3 = new Vector3(float.Parse(_offset[0]), float.Parse(_offset[1]), float.Parse(_offset[2]));
            }
            else
            {
                HKDebug.LogMagenta("新手引导配置错误 id " + _baseModel.id + " index =" + _baseModel.subseq_index);
            }
        }
        if (!string.IsNullOrEmpty(_baseModel.offset))
        {
            var _offset = _baseModel.offset.Split(',');

            if (_offset.Length == 3)
            {
                _baseModel.offset_v3 = new Vector3(float.Parse(_offset[0]), float.Parse(_offset[1]), float.Parse(_offset[2]));
            }
            else
            {
                HKDebug.LogMagenta("新手引导配置错误 id " + _baseModel.id + " index =" + _baseModel.subseq_index);
            }
        }

        // m_canShowHighLight is only ever set to true here, when the row has no opening dialog.
        // m_finishShowDialog is likewise only set to true, when a closing dialog exists.
        if (string.IsNullOrEmpty(_baseModel.talksomehting_start))
        {
            _baseModel.m_canShowHighLight = true;
        }
        if (!string.IsNullOrEmpty(_baseModel.talksomehting_end))
        {
            _baseModel.m_finishShowDialog = true;
        }
    }

    /// <summary>
    /// 关键数据解析
    /// </summary>
    /// <param name="_baseModel"></param>
    public void AnalysisHigtLight(table_guide_newbie _baseModel)
    {
        var _highlight = _baseModel.highlight_gameobjectname;

        if (string.IsNullOrEmpty(_highlight))
        {
            _baseModel.highlight_parentName = null;
            _baseModel.highlight_name = null;
            return;
        }

        // "Parent|Child" sets the parent to "Parent" and the name to "Child". A single part sets
        // only the name. Three or more parts leave both fields as they were.
        var _strs = _highlight.Split('|');
        if (_strs.Length == 1)
        {
            _baseModel.highlight_name = _strs[0];

            _baseModel.highlight_parentName = null;
            return;
        }
        else if (_strs.Length == 2)
        {
            _baseModel.highlight_parentName = _strs[0];
            _baseModel.highlight_name = _strs[1];
            return;
        }
    }
    #region 外部接口

    /// <summary>
    /// Returns how many distinct steps the guide has, or 0 for an unknown id.
    /// </summary>
    public int GetSeqCountById(int _id)
    {
        if (m_guideModelDic.ContainsKey(_id))
        {
            HKDebug.Log("找到引导数据id = " + _id);
            return m_guideModelDic[_id].Count;
        }

        return 0;
    }

    public table_guide_newbie GetBaseModelById(int _id, int _subSeq)
    {
        // The step key must also be no larger than the guide's step count. For example, with steps
        // keyed 1, 2 and 5 the count is 3, so asking for step 5 returns null.
        if (m_guideModelDic.ContainsKey(_id) && m_guideModelDic[_id].Count >= _subSeq && m_guideModelDic[_id].ContainsKey(_subSeq))
        {
            return m_guideModelDic[_id][_subSeq];
        }
        else
        {
            HKDebug.LogOrange("获取引导数据失败 " + _id + " " + _subSeq); 
            return null;
        }
    }

    /// <summary>
    /// Resets the state of every step of one guide; an unknown id does nothing.
    /// </summary>
    public void ClearDataWithGuideId(int _guideId)
    {
        Dictionary<int, table_guide_newbie> _dic = null;

        if (m_guideModelDic.TryGetValue(_guideId, out _dic))
        {
            foreach (var _data in _dic.Values)
            {
                _data.ClearData();
            }
        }
    }

    /// <summary>
    /// 注册快速装备提升功能引导ID
    /// </summary>
    public int QuickEquipGuide
    {
        get
        {
            // The key is per hero, e.g. hero 123 reads "123QuickEquipGuide", and 0 is passed as
            // the default.
            return App.Make<IConfigManager>().Get(HKSpriteManager.heroId + "QuickEquipGuide", 0);
        }

        set
        {
            App.Make<IConfigManager>().Set(HKSpriteManager.heroId + "QuickEquipGuide", value);
        }
    }

    /// <summary>
    /// 攻防规则引导是否触发
    /// </summary>
    public int ActiveEquipGuide2
    {
        get
        {
            return App.Make<IConfigManager>().Get(HKSpriteManager.heroId + "ActiveEquipGuide2", 0);
        }

        set
        {
            App.Make<IConfigManager>().Set(HKSpriteManager.heroId + "ActiveEquipGuide2", value);
        }
    }

    /// <summary>
    /// 武魂是否命星规则引导是否触发
    /// </summary>
    public int ActiveEquipGuide10
    {
        get
        {
            return App.Make<IConfigManager>().Get(HKSpriteManager.heroId + "ActiveEquipGuide10", 0);
        }

        set
        {
            App.Make<IConfigManager>().Set(HKSpriteManager.heroId + "ActiveEquipGuide10", value);
        }
    }

    /// <summary>
    /// 坐骑引导是否触发
    /// </summary>
    public int ActiveZuoQi
    {
        get
        {
            return App.Make<IConfigManager>().Get(HKSpriteManager.heroId + "ActiveZuoQi", 0);
        }

        set
        {
            App.Make<IConfigManager>().Set(HKSpriteManager.heroId + "ActiveZuoQi", value);
        }
    }

    public void GuideZuoQi()
    {
        // A nonzero value means the mount guide was already triggered for this hero.
        if (ActiveZuoQi != 0)
        {
            return;
        }

        // The flag is stored before the guide starts, so the guide is not offered again even if it
        // is not finished.
        ActiveZuoQi = m_zuoQiActive;

        HKGuideManager.GetInstance().StartGuideByLocal(m_zuoQiActive, (int)GuideShowType.OldType);
    }
    #endregion

    /// <summary>
    /// Resets step state for all guides. The loaded table itself stays in place.
    /// </summary>
    public void ClearData()
    {
        foreach (var _stepDic in m_guideModelDic.Values)
        {
            foreach (var _guideData in _stepDic.Values)
            {
                _guideData.ClearData();
            }
        }
    }

}
