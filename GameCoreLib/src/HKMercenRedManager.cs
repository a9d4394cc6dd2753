/*
 * Answers yes/no questions about whether some mercen action is currently available, for the
 * different tabs of the mercen UI. Each category (detail, level-up, skill, star-up, resonance,
 * debris, halo, dispatch, group) has a roster-wide method and a per-entry method. The roster-wide
 * one walks the shared data in HKMercenNetData and stops at the first entry that passes; the
 * per-entry one does the real test. Every check first asks HKModuleOpenDataManager whether its
 * module is open and answers false if not. All inputs are read fresh on each call from singletons:
 * roster, owned kinds, group levels, hero level, config tables and item counts from
 * CommonTools.GetHaveNum. Two methods push refreshes instead of answering: one to the city main
 * view, one to the open mercen window's list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// Declares no fields, so each answer depends only on the singleton state read at the moment of the
/// call.
/// </summary>
public class HKMercenRedManager : HKSingletonMonoBehaviour<HKMercenRedManager>
{
    /// <summary>
    /// 单个佣兵红点文案检测
    /// </summary>
    public bool MercenSingleTip(HKMercensDefine.ShowUIType _showUIType, HKUIMercensListItemModel _model)
    {
        // A null model answers false before any dispatch, so callers can pass a list slot that has
        // no model.
        if (null == _model)
        {
            return false;
        }
        // Every listed tab except debris goes to the same combined test in ShowRedByDetailInfo. An
        // item therefore shows the marker on those tabs when any one of its checks passes. The
        // debris tab, and any type not listed here, always answers false.
        if (_showUIType == HKMercensDefine.ShowUIType.detailInfo)//详情需要的红点显示方式
            return ShowRedByDetailInfo(_model);
        else if (_showUIType == HKMercensDefine.ShowUIType.upLevel)//升级需要的红点显示方式
            return ShowRedByDetailInfo(_model);
        else if (_showUIType == HKMercensDefine.ShowUIType.skill)//技能需要的红点显示方式
            return ShowRedByDetailInfo(_model);
        else if (_showUIType == HKMercensDefine.ShowUIType.upStar)//升星需要的红点显示方式
            return ShowRedByDetailInfo(_model);
        else if (_showUIType == HKMercensDefine.ShowUIType.resonance)//共鸣需要的红点显示方式
            return ShowRedByDetailInfo(_model);
        else if (_showUIType == HKMercensDefine.ShowUIType.debris)//碎片需要的红点显示方式
            return false;
        else if (_showUIType == HKMercensDefine.ShowUIType.halo)//佣兵光环需要的红点显示方式
            return ShowRedByDetailInfo(_model);
        else
            return false;
    }

    private bool ShowRedByDetailInfo(HKUIMercensListItemModel _model)
    {
        // Owned and unowned entries use separate tests. Owned ones read mercenBaseData. Unowned
        // ones read only mercenData through the debris check.
        if (_model.IsGet)
        {
            // Runs in a fixed order and stops at the first true: unread flag, level, skill, star,
            // halo, resonance, group. Each inner check repeats its own module-open test, so a
            // closed module only adds a false.
            if (MercenDetailSingleTip(_model.mercenBaseData))
                return true;
            if (MercenUpLevelSingleTip(_model.mercenBaseData))
                return true;
            if (MercenSkillSingleTip(_model.mercenBaseData))
                return true;
            if (MercenUpStarSingleTip(_model.mercenBaseData))
                return true;
            if (MercenHaloSingleTip(_model.mercenBaseData))
                return true;
            if (MercenResonanceSingleTip(_model.mercenBaseData))
                return true;
            if (MercenGroupBySingleTip(_model.mercenBaseData))
                return true;
        }
        else//未获得
        {
            // For an unowned entry only the debris count matters. That overload still answers
            // false if the kind is listed in m_hadMercenKind.
            if (MercenDebrisSingleTip(_model.mercenData))
                return true;
        }
        return false;
    }

    /// <summary>
    /// 佣兵详情红点
    /// </summary>
    public bool MercenDetailTips()
    {
        // Roster-wide pattern used by every category below: check the module once, then walk
        // m_mercenNetData and return on the first entry whose single check is true. An empty
        // roster gives false.
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Mercen))
        {
            return false;
        }
        List<HKMercenBaseData> mercensNetData = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_mercenNetData;
        // Count is read once before the loop. The per-entry method checks the module gate again
        // for every entry.
        for (int i = 0, length = mercensNetData.Count; i < length; i++)
        {
            if (MercenDetailSingleTip(mercensNetData[i]))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 单个佣兵详情红点
    /// </summary>
    public bool MercenDetailSingleTip(HKMercenBaseData _data)
    {
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Mercen))
        {
            return false;
        }
        // Only the entry's unread flag decides the answer. This method does not clear the flag.
        return _data.unread;
    }

    /// <summary>
    /// 佣兵升级红点
    /// </summary>
    public bool MercenUpLevelTips()
    {
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.MercenUpLevel))
        {
            return false;
        }
        List<HKMercenBaseData> mercensNetData = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_mercenNetData;
        for (int i = 0, length = mercensNetData.Count; i < length; i++)
        {
            if (MercenUpLevelSingleTip(mercensNetData[i]))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 单个佣兵升级红点
    /// </summary>
    public bool MercenUpLevelSingleTip(HKMercenBaseData _currMercenBaseData)
    {
        // Uses the MercenUpLevel module, not the general Mercen module, so level-up markers can be
        // off while the detail marker is on.
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.MercenUpLevel))
        {
            return false;
        }
        // An entry cannot level past the hero's level. With hero level 30, an entry at level 30
        // answers false and one at level 29 goes on to the next check.
        if (_currMercenBaseData.level >= HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level)
        {
            return false;
        }
        //升级的经验
        int _leavel = DataBaseManager<HKMercenModelUpgradeManager, table_mercen_model_upgrade>.GetInstance().GetNextLevelExp(_currMercenBaseData.level);
        // A next-level exp of 0 from the upgrade table is read as the max-level signal.
        bool _isMaxLv = _leavel == 0;
        if (_isMaxLv)
        {
            return false;
        }
        // The marker turns on when GetTunShiList, called with false and 1, returns at least one
        // element.
        List<HKMercenAndItemModel> _needItemInfo = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetTunShiList(_currMercenBaseData, false, 1);
        return _needItemInfo.Count > 0;
    }

    /// <summary>
    /// 佣兵技能红点
    /// </summary>
    public bool MercenSkillTips()
    {
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.MercenSkillUpgrade))
        {
            return false;
        }
        List<HKMercenBaseData> mercensNetData = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_mercenNetData;
        for (int i = 0, length = mercensNetData.Count; i < length; i++)
        {
            if (MercenSkillSingleTip(mercensNetData[i]))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 单独佣兵的技能
    /// </summary>
    public bool MercenSkillSingleTip(HKMercenBaseData currData)
    {
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.MercenSkillUpgrade))
        {
            return false;
        }
        // Walks model.SkillList and stops at the first skill id that can either be learned or be
        // upgraded.
        for (int j = 0; j < currData.model.SkillList.Count; j++)
        {
            if (MercenSkillSingleSkillTip(currData, currData.model.SkillList[j]))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 单独佣兵的单个技能
    /// </summary>
    public bool MercenSkillSingleSkillTip(HKMercenBaseData _currData, int _skillId)
    {
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.MercenSkillUpgrade))
        {
            return false;
        }
        // A skill counts as learned only when spellData has the id with a level above 0. A stored
        // level of 0 is treated like a missing key and goes to the learn check.
        bool _hasMercenSpell = _currData.spellData.ContainsKey(_skillId) && _currData.spellData[_skillId] > 0;
        if (_hasMercenSpell)
            return MercenSkillSingleUpLevelTip(_currData, _skillId);
        else
            return MercenSkillSingleReelTip(_currData, _skillId);
    }

    /// <summary>
    /// 佣兵技能升级
    /// </summary>
    public bool MercenSkillSingleUpLevelTip(HKMercenBaseData _currData, int _skillId)
    {
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.MercenSkillUpgrade))
        {
            return false;
        }
        // The learned test is repeated so this method also works when called directly. An
        // unlearned skill always answers false here.
        bool _hasMercenSpell = _currData.spellData.ContainsKey(_skillId) && _currData.spellData[_skillId] > 0;
        if (_hasMercenSpell)
        {
            int _spellLv = _currData.spellData[_skillId];
            // The row fetched with the current skill level holds the cost of the next level. A
            // missing row, or a next_level_skill_point of 0, is read as fully upgraded.
            table_mercen_skill _nextSpell = DataBaseManager<HKMercenSpellManager, table_mercen_skill>.GetInstance().GetMercenSpellModel(_skillId, _spellLv);
            bool _isMaxSpell = _nextSpell == null || _nextSpell.next_level_skill_point == 0;
            if (_isMaxSpell)
            {
                return false;
            }
            // The row's skill_level must stay below the entry's own level. With entry level 20 and
            // skill_level 20, the answer is false.
            if (_nextSpell.skill_level >= _currData.level)
            {
                return false;
            }

            // Compares the held count of item 3401 with next_level_skill_point. With 5 held and 5
            // needed, the answer is true.
            int _hasItemNum = CommonTools.GetHaveNum(3401);
            if (_hasItemNum >= _nextSpell.next_level_skill_point)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 佣兵技能学习
    /// </summary>
    public bool MercenSkillSingleReelTip(HKMercenBaseData _currData, int _skillId)
    {
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.MercenSkillUpgrade))
        {
            return false;
        }
        bool _hasMercenSpell = _currData.spellData.ContainsKey(_skillId) && _currData.spellData[_skillId] > 0;
        // Only unlearned skills can show the learn marker, the mirror of the upgrade check above.
        if (!_hasMercenSpell)
        {
            int _hasItemNum = CommonTools.GetHaveNum(3403);
            // Learning costs a fixed amount of item 3403, taken from
            // HKMercensDefine.GetSkillForReelNum rather than from a table row.
            int _needItemNum = HKMercensDefine.GetSkillForReelNum;
            if (_hasItemNum >= _needItemNum)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 佣兵升星红点
    /// </summary>
    public bool MercenUpStarTips()
    {
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.MercenUpStar))
        {
            return false;
        }
        List<HKMercenBaseData> mercensNetData = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_mercenNetData;
        for (int i = 0, length = mercensNetData.Count; i < length; i++)
        {
            if (MercenUpStarSingleTip(mercensNetData[i]))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 单个佣兵升星红点
    /// </summary>
    public bool MercenUpStarSingleTip(HKMercenBaseData _currMercenBaseData)
    {
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.MercenUpStar))
        {
            return false;
        }
        // Star-up passes only if all four gates pass, in this order: the grade check, the item
        // check on the star table row, the own-copy check on the same row, and the chip count. All
        // three VerifyUpStar calls pass false.
        if (!HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().VerifyUpStarForStarGrade(_currMercenBaseData, false))
        {
            return false;
        }
        // The star-up row is looked up by the model's grade and the entry's current starServer
        // value.
        table_mercen_star_upgrade _item = DataBaseManager<HKMercenStarUpgradeManager, table_mercen_star_upgrade>.GetInstance()
            .GetMercenStarUpgradeModel(_currMercenBaseData.model.grade, _currMercenBaseData.starServer);
        //升阶碎片数量
        if (!HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().VerifyUpStarForItemNum(_item, false))
        {
            return false;
        }
        //自身数量
        if (!HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().UpStarHaveMercenNum(_item, false))
        {
            return false;
        }
        // Compares the held count of the model.chip item with the row's mercen_model_num. With 8
        // held and 10 needed, the answer is false.
        int _hasNum = CommonTools.GetHaveNum(_currMercenBaseData.model.chip);
        int _needNum = _item.mercen_model_num;
        if (_hasNum < _needNum)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 佣兵共鸣红点
    /// </summary>
    public bool MercenResonanceTips()
    {
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.MercenResonance))
        {
            return false;
        }
        List<HKMercenBaseData> mercensNetData = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_mercenNetData;
        for (int i = 0, length = mercensNetData.Count; i < length; i++)
        {
            if (MercenResonanceSingleTip(mercensNetData[i]))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 单个佣兵共鸣
    /// </summary>
    public bool MercenResonanceSingleTip(HKMercenBaseData _currMercenBaseData)
    {
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.MercenResonance))
        {
            return false;
        }
        //等级等阶是否有限制
        if (_currMercenBaseData.resonanceServer >= _currMercenBaseData.level)
        {
            return false;
        }
        //满级
        bool _isMaxLeavel = _currMercenBaseData.resonanceServer >= HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().mercenResonanceMaxLevel[_currMercenBaseData.model.grade];
        if (_isMaxLeavel)
        {
            return false;
        }
        //神圣之尘
        int _item = CommonTools.GetHaveNum(3201);
        if (_item > 0)
        {
            return true;
        }
        //神圣龙鳞
        _item = CommonTools.GetHaveNum(3202);
        if (_item > 0)
        {
            return true;
        }
        //玄奥之环
        _item = CommonTools.GetHaveNum(3203);
        if (_item > 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 佣兵碎片红点
    /// </summary>
    public bool MercenDebrisTips()
    {
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.MercenDebris))
        {
            return false;
        }
        // Walks every value in m_mercenHunNetData. The dictionary key itself is not used.
        foreach (KeyValuePair<int, MercenHunItemModel> data in HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_mercenHunNetData)
        {
            if (MercenDebrisSingleTip(data.Value))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 佣兵碎片单个红点
    /// </summary>
    public bool MercenDebrisSingleTip(MercenHunItemModel model)
    {
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.MercenDebris))
        {
            return false;
        }
        //已经拥有的佣兵不显示
        bool _isOwnSend = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_hadMercenKind.Contains(model.mercenId);
        if (_isOwnSend)
        {
            return false;
        }
        //需要的碎片数
        int _needDebriesNum = DataBaseManager<HKMercenModelManager, table_mercen_model>
            .GetInstance().GetMercenSpellModel(model.mercenId, 0).chip_num;
        return model.currNum >= _needDebriesNum;
    }

    /// <summary>
    /// 背包变化时刷新佣兵红点
    /// </summary>
    public void MercenDebrisTipsForPackChange()
    {
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.MercenDebris))
        {
            return;
        }
        // Nothing is pushed while the mercen window is open. Otherwise the city main manager is
        // asked to refresh its mercen marker through MercenShowTips.
        if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.MercenWindow))
        {
            return;
        }
        HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().MercenShowTips();
    }

    /// <summary>
    /// 用于显示佣兵碎片的绿色底部
    /// </summary>
    public bool MercenDebrisSingleTip(table_mercen_model _data)
    {
        // Uses the same ownership gate as the MercenHunItemModel overload, but counts chips from
        // the bag (GetHaveNum on the chip item) instead of a stored currNum.
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.MercenDebris))
        {
            return false;
        }
        //检测是否已经永久拥有
        bool _isMercenAlwaysHas = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_hadMercenKind.Contains(_data.mercen_id);
        if (_isMercenAlwaysHas)
        {
            return false;
        }
        int _oldNum = CommonTools.GetHaveNum(_data.chip);
        return _oldNum >= _data.chip_num;
    }

    /// <summary>
    /// 佣兵光环红点
    /// </summary>
    public bool MercenHaloTips()
    {
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.MercenHalo))
        {
            return false;
        }
        List<HKMercenBaseData> mercensNetData = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_mercenNetData;
        for (int i = 0, length = mercensNetData.Count; i < length; i++)
        {
            if (MercenHaloSingleTip(mercensNetData[i]))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 佣兵光环红点
    /// </summary>
    public bool MercenHaloSingleTip(HKMercenBaseData _data)
    {
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.MercenHalo))
        {
            return false;
        }
        // A haloId of 0 or less means the entry has no halo, so no marker is shown.
        if (_data.haloId <= 0)
        {
            return false;
        }
        //光环数据
        table_mercen_halo _dataHalo = DataBaseManager<HKMercenHaloManager, table_mercen_halo>.GetInstance()
                                     .GetMercenHaloById(_data.haloId, _data.haloLevel);
        // The row for the current haloLevel holds the cost of the next level. A missing row, or a
        // next_level_debris of 0, is read as maxed.
        bool _isMax = _dataHalo == null || _dataHalo.next_level_debris == 0;
        if (_isMax)
        {
            return false;
        }
        //满阶
        if (_dataHalo.halo_level >= _data.level)
        {
            return false;
        }
        // Reaching here means halo_level is below the entry's level. The held count of
        // halo_debris_id is then compared with next_level_debris: with 12 held and 12 needed, the
        // answer is true.
        int _oldNum = CommonTools.GetHaveNum(_dataHalo.halo_debris_id);
        //消耗的碎片
        if (_oldNum >= _dataHalo.next_level_debris)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 佣兵出征红点
    /// </summary>
    public bool MercenGoFigthTips()
    {
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Mercen))
        {
            return false;
        }
        // The roster-wide dispatch check simply calls the single version with no entry.
        return MercenGoFigthSingleTip();
    }

    /// <summary>
    /// 单个佣兵出征红点
    /// </summary>
    public bool MercenGoFigthSingleTip(HKMercenBaseData _currMercenBaseData = null)
    {
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Mercen))
        {
            return false;
        }
        // An empty roster shows no dispatch marker. Otherwise the marker shows while mercenFightId
        // is 0 or less.
        if (HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_mercenNetData.Count == 0)
        {
            return false;
        }
        return HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().mercenFightId <= 0;
    }

    /// <summary>
    /// 佣兵组合红点
    /// </summary>
    public bool MercenGroupTips()
    {
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.MercenGroup))
        {
            return false;
        }
        // Only the rows returned by GetDatasByFirstStar are checked, each one through its group
        // id.
        List<table_mercen_group> needQueryGroupData = DataBaseManager<HKMercenGroupManager, table_mercen_group>.GetInstance().GetDatasByFirstStar();
        for (int i = 0; i < needQueryGroupData.Count; i++)
        {
            if (MercenGroupBySingleTipGroupId(needQueryGroupData[i].id))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 佣兵组合单个佣兵红点
    /// </summary>
    public bool MercenGroupBySingleTip(HKMercenBaseData _data)
    {
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.MercenGroup))
        {
            return false;
        }
        // Collects the groups listed for this entry's model.mercen_id. A null or empty result
        // answers false.
        List<table_mercen_group> needQueryGroupData = DataBaseManager<HKMercenGroupManager, table_mercen_group>.GetInstance().GetDatasByMercenId(_data.model.mercen_id);
        if (null == needQueryGroupData || needQueryGroupData.Count <= 0)
        {
            return false;
        }
        for (int i = 0; i < needQueryGroupData.Count; i++)
        {
            if (MercenGroupBySingleTipGroupId(needQueryGroupData[i].id))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 佣兵组合单条
    /// </summary>
    public bool MercenGroupBySingleTipGroupId(int _groupId)
    {
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.MercenGroup))
        {
            return false;
        }
        // Target level is 0 for a group not yet in mercenGroupDic, otherwise the stored level plus
        // 1. A stored 2 asks about level 3. If no table row exists for that level, the group
        // cannot be raised.
        int _uplv = 0;
        //当前的星级
        if (HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().mercenGroupDic.ContainsKey(_groupId))
        {
            int _currLv = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().mercenGroupDic[_groupId];
            _uplv = _currLv + 1;
        }
        //此等级的数据
        table_mercen_group _currLvData = DataBaseManager<HKMercenGroupManager, table_mercen_group>.GetInstance().GetDataById(_groupId, _uplv);
        //无可升级的数据
        if (null == _currLvData)
            return false;
        // mercen_model_ids is an '&'-separated list of ids, so "101&102" becomes [101, 102].
        // int.Parse throws a FormatException on any piece that is not a number.
        string[] _strItemGroup = _currLvData.mercen_model_ids.Split(new char[] { '&' });//组合包含佣兵
        if (_strItemGroup.Length == 0)
            return false;
        List<int> _upGroup = new List<int>();
        for (int i = 0; i < _strItemGroup.Length; i++)
        {
            _upGroup.Add(int.Parse(_strItemGroup[i]));
        }
        // Every listed id must already be in m_hadMercenKind, otherwise the answer is false.
        for (int i = 0; i < _upGroup.Count; i++)
        {
            //没有这个佣兵就不能升级
            if (!HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_hadMercenKind.Contains(_upGroup[i]))
                return false;
        }

        // Each roster entry whose id is still listed must have starServer at least equal to the
        // target level. Matched ids are removed, so a later roster entry with the same id is
        // skipped. The loop returns true as soon as the list is empty, and ids never matched in
        // the roster do not block a true answer.
        for (int i = 0; i < HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_mercenNetData.Count; i++)
        {
            HKMercenBaseData _mercenData = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_mercenNetData[i];
            if (!_upGroup.Contains(_mercenData.id))
                continue;
            if (_mercenData.starServer < _uplv)
                return false;
            //已经判断过此佣兵了
            _upGroup.Remove(_mercenData.id);
            //没有佣兵了，可以升级了
            if (_upGroup.Count == 0)
                return true;
        }

        //没有得到的佣兵也可以升级了
        return true;
    }

    /// <summary>
    /// 切换页签时刷新一下
    /// </summary>
    public static void ChangeRedForPackChange()
    {
        // Static, and acts only when the mercen window is open and GetWindow returns it. It then
        // calls Refresh on that window's mercensList.
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.MercenWindow))
        {
            return;
        }
        HKUIMercenWindowManager _mercenWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIMercenWindowManager>(HKUIDefine.WindowType.MercenWindow, false);
        if (null == _mercenWindow)
        {
            return;
        }
        _mercenWindow.mercensList.Refresh();
    }
}
