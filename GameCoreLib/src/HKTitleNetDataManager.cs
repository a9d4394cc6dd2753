/*
 * Keeps the player's title states keyed by title id, and one worn title id for each other role.
 * SetShowState marks exactly one title as worn and sets the hero sprite's VIP title flag.
 * GetShowTitle and GetGuideItemId scan the title dictionary. ClearData empties both dictionaries
 * and resets the red-dot flag.
 */
using UnityEngine;
using System.Collections.Generic;

public class HKTitleNetDataManager : HKSingletonMonoBehaviour<HKTitleNetDataManager>
{

    public Dictionary<int, HKTitleBaseData> m_titleDataDic = new Dictionary<int, HKTitleBaseData>();
    public Dictionary<int, int> m_otherTitleDataDic = new Dictionary<int, int>();
    public bool m_showActiveRedPoint = false;
    public void UpdateData(HKTitleBaseData _baseData)
    {
        // The first call seeds one entry per title in the title table. After ClearData, the next
        // call seeds again.
        if (m_titleDataDic.Count == 0)
        {
            table_title_name_data titleData;
            HKTitleBaseData baseData;
            // The keys are copied to an array first. Add throws if two rows of the title table
            // share an id.
            foreach (var dataId in System.Linq.Enumerable.ToArray(DataBaseManager<HKTitleDataManager, table_title_name_data>.GetInstance().Datas.Keys))
            {
                titleData = DataBaseManager<HKTitleDataManager, table_title_name_data>.GetInstance().Datas[dataId];
                baseData = new HKTitleBaseData();
                baseData.id = titleData.id;
                m_titleDataDic.Add(baseData.id, baseData);
            }
        }

        // Ids not in the title table are ignored.
        if (m_titleDataDic.ContainsKey(_baseData.id))
            m_titleDataDic[_baseData.id] = _baseData;
    }

    public HKTitleBaseData GetTitleBaseData(int _id)
    {
        HKTitleBaseData baseData = null;
        // For an unknown id, TryGetValue sets baseData to null, and that null is returned.
        if (m_titleDataDic.TryGetValue(_id, out baseData))
        {
        }
        return baseData;
    }

    public void SetShowState(int _id)
    {
        HKTitleBaseData baseData;
        // Exactly one title ends up worn, and the player's own title display is refreshed for it.
        foreach (var temp_id in System.Linq.Enumerable.ToArray(m_titleDataDic.Keys))
        {
            if (m_titleDataDic.TryGetValue(temp_id, out baseData))
            {
                if (_id == temp_id)
                {
                    baseData.isShow = true;
                    // The hero's data id, written as a string, is used as its local id in the
                    // sprite manager. Hero and its Data must be non-null when a matching title is
                    // found.
                    int myRoleId = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id;
                    HKSpriteL rolesprite = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().FindSpriteByLocalId(myRoleId + "");
                    if (rolesprite != null)
                    {
                        rolesprite.ui.InitVipTitle();
                    }
                }
                else
                {
                    baseData.isShow = false;
                }
            }
        }
    }

    public int GetShowTitle()
    {
        HKTitleBaseData baseData = null;
        // If more than one title is marked worn, for example through UpdateData, the first one in
        // dictionary order is returned.
        foreach (var temp_id in System.Linq.Enumerable.ToArray(m_titleDataDic.Keys))
        {
            if (m_titleDataDic.TryGetValue(temp_id, out baseData) && baseData.isShow)
            {
                return baseData.id;
            }
        }
        // -1 means no title is worn.
        return -1;
    }

    /// <summary>
    /// 更新其他人称号数据
    /// </summary>
    public void UpdateOtherTitleData(int _roleId, int _titleId)
    {
        if (m_otherTitleDataDic.ContainsKey(_roleId))
        {
            // The latest title id reported for a role replaces the earlier one.
            m_otherTitleDataDic[_roleId] = _titleId;
        }
        else
        {
            m_otherTitleDataDic.Add(_roleId, _titleId);
        }
    }

    public int GetOtherTitleDataByRoleId(int _roleId)
    {
        int result = -1;
        // An unknown role yields 0, not -1, because TryGetValue overwrites result with the
        // default.
        if (m_otherTitleDataDic.TryGetValue(_roleId, out result))
        {

        }
        return result;
    }

    /// <summary>
    /// 获取默认指引的物品Id
    /// </summary>
    public int GetGuideItemId()
    {
        // For example, if the first activated title in key order has id 7, the result is 10007. If
        // none is activated and the first key's title has id 5, it is 20005. With no titles at
        // all, it is -1.
        int[] keys = System.Linq.Enumerable.ToArray(m_titleDataDic.Keys);
        if (keys.Length == 0)
            return -1;
        for (int i = 0; i < keys.Length; i++)
        {
            HKTitleBaseData temp_titleBase = HKSingletonMonoBehaviour<HKTitleNetDataManager>.GetInstance().GetTitleBaseData(keys[i]);
            if (null != temp_titleBase && temp_titleBase.isActivate)
            {
                return 10000 + temp_titleBase.id;
            }
        }
        return 20000 + m_titleDataDic[keys[0]].id;
    }

    /// <summary>
    /// 清除数据
    /// </summary>
    public void ClearData()
    {
        m_titleDataDic.Clear();
        m_otherTitleDataDic.Clear();
        m_showActiveRedPoint = false;
    }
}

/// <summary>
/// State of one title for the player: whether it is activated or worn, plus its remaining time and
/// progress. Both flags start false.
/// </summary>
public class HKTitleBaseData
{
    public int id;//文字称ID
    public bool isActivate = false;//是否激活
    public bool isShow = false;//是否佩戴
    public int surplusTime; //剩余时间
    public int progress;    //进度
}
