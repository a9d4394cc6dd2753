/*
 * Builds and queries the client's achievement model. Type rows enter AchieveTypeDic through
 * AddUpAchieveTypeData and achievement rows through AddUpAchieveTypeAllPointData. Server items
 * enter through AddUpAchieveDatasByServer, which files them in AchieveCategoryDic by type, then
 * subtype, then achievement id. Each query rebuilds a subtype's visible chain on demand:
 * GetSortItemsByDic orders it by type_index and GetCanShowItemsInLittleType trims it. List views,
 * red dots and claimable tips are read from that chain, while point totals live in the
 * HKAchieveTypeDataItem objects and only grow.
 */
using XLua;
using UnityEngine;
using System;
using System.Collections.Generic;

public class HKAchieveDataManager : HKSingletonMonoBehaviour<HKAchieveDataManager>
{
    //key:type
    Dictionary<int, HKAchieveCategoryItem> AchieveCategoryDic = new Dictionary<int, HKAchieveCategoryItem>();
    //key:type
    Dictionary<int, HKAchieveTypeDataItem> AchieveTypeDic = new Dictionary<int, HKAchieveTypeDataItem>();

    /// <summary>
    /// Snapshot of the claimable item taken by SaveCurrSubTypeCanShowAndRewardItem and compared by
    /// reference in CheckToShowAchieveTips. It is null when the subtype had nothing claimable.
    /// </summary>
    HKAchieveDataItem SavedSubTypeCanShowAndRewardItem;

    /// <summary>
    /// Registers a new type row or refreshes an existing one. It must run before
    /// AddUpAchieveTypeAllPointData for the same type; otherwise that method logs an error and the
    /// reward is not added to any total.
    /// </summary>
    public void AddUpAchieveTypeData(table_achieve_type_params _data)
    {
        if (_data == null)
        {
            return;
        }
        
        if (AchieveTypeDic.ContainsKey(_data.achieve_type))
        {
            HKAchieveTypeDataItem typeItem = AchieveTypeDic[_data.achieve_type];

            if (typeItem != null)
            {
                typeItem.SetTypeData(_data);
            }
        }
        else
        {
            HKAchieveTypeDataItem newItem = new HKAchieveTypeDataItem();
            newItem.SetTypeData(_data);
            
            AchieveTypeDic.Add(_data.achieve_type, newItem);
        }
        return;
    }

    /// <summary>
    /// For each achievement row, adds its reward to the type's total, then registers a fresh item
    /// built from the row id. The fresh item's default state is InPorgressing, so it adds no gained
    /// points.
    /// </summary>
    public void AddUpAchieveTypeAllPointData(table_achieve _data)
    {
        if(_data == null)
        {
            return;
        }

        if(AchieveTypeDic.ContainsKey(_data.type))
        {
            HKAchieveTypeDataItem typeItem = AchieveTypeDic[_data.type];

            if(typeItem != null)
            {
                typeItem.SetAddAllPoints(_data);
            }
        }
        else
        {
            HKDebug.Error("To策划:成就类别表里没这个类别。 id : " + _data.id + " , type : " + _data.type, "HKDEBUG");
        }

        HKAchieveDataItem typeArchieveItem = new HKAchieveDataItem(_data.id);

        AddUpAchieveDatasByServer(typeArchieveItem);
    }

    /// <summary>
    /// Files the item under its type, then its subtype, creating both levels on demand, and keeps
    /// only the newest object per achievement id. Expects _item.Data to be set.
    /// </summary>
    public void AddUpAchieveDatasByServer(HKAchieveDataItem _item)
    {
        if (_item == null)
        {
            return;
        }

        //kv<type,catetory>,包括类别对象，子类型对象，和服务器数据对象
        HKAchieveCategoryItem categoryItem = GetAchieveCategoryItemByType(_item.Data.type);
        
        if (categoryItem != null)
        {
            //kv<subType,little类>
            HKAchieveLittleCategoryItem littleCategoryItem =
                GetAchieveLittleCategoryItemBySubType(categoryItem, _item.Data.sub_type);

            //kv<achieveId,achieveItem>
            if(littleCategoryItem != null)
            { 
                if(littleCategoryItem.achieveItemsDic.ContainsKey(_item.AchieveId))
                {
                    HKAchieveDataItem oldItem = littleCategoryItem.achieveItemsDic[_item.AchieveId];
                    littleCategoryItem.achieveItemsDic[_item.AchieveId] = _item;
                    // An item that was already Complete had its points counted before, so
                    // returning here avoids a second addition. For example, sending reward 10 as
                    // Complete twice leaves GotAchievePoint at 10, not 20.
                    if(oldItem != null && oldItem.State == HKAchieveDataItem.AchieveState.Complete)
                    {
                        return;
                    }
                }
                else
                {
                    littleCategoryItem.achieveItemsDic.Add(_item.AchieveId, _item);
                }
            }
        }

        //处理类型成就分数,如果是已完成，添加累计成就分数
        Check2AddGotAchievePoint(_item);
    }

    /// <summary>
    /// Only Complete items whose type is known add their reward_achieve_value to that type's gained
    /// points.
    /// </summary>
    private void Check2AddGotAchievePoint(HKAchieveDataItem _item)
    {
        if(_item.State == HKAchieveDataItem.AchieveState.Complete &&
            AchieveTypeDic.ContainsKey(_item.Data.type))
        {
            HKAchieveTypeDataItem typeItem = AchieveTypeDic[_item.Data.type];

            if(typeItem != null)
            {
                typeItem.AddGotAchievePoint(_item.Data.reward_achieve_value);
            }
        }

        return;
    }

    /// <summary>
    /// 存储当前查看的类别里可领取的
    /// </summary>
    /// <param name="_subType"></param>
    public void SaveCurrSubTypeCanShowAndRewardItem(int _subType)
    {
        // Call this before a server refresh; CheckToShowAchieveTips then compares the refreshed
        // data against this snapshot.
        SavedSubTypeCanShowAndRewardItem = GetCurrSubTypeCanShowAndRewardItem(_subType);
    }

    /// <summary>
    /// 检测是否可领取成就，如果大于保存的类别可领取成就，弹tip
    /// </summary>
    /// <param name="_subType"></param>
    public void CheckToShowAchieveTips(int _subType)
    {
        HKAchieveDataItem newCanRewardItem = GetCurrSubTypeCanShowAndRewardItem(_subType);

        // The tip fires only when a claimable item now exists and is not the same object as the
        // snapshot. An item replaced by AddUpAchieveDatasByServer counts as a new object.
        if(newCanRewardItem != null && newCanRewardItem != SavedSubTypeCanShowAndRewardItem)
        {
            HKSingletonMonoBehaviour<HKShowAchieveTipsTools>.GetInstance().ShowAchieveTips(newCanRewardItem);
        }
    }

    public void Check2ShowAchieveTipsNew(HKAchieveDataItem _item)
    {
        // Shows the tip for the given item without comparing against the snapshot; a null item
        // does nothing.
        if(_item != null)
        {
            HKSingletonMonoBehaviour<HKShowAchieveTipsTools>.GetInstance().ShowAchieveTips(_item);
            return;
        }
    }

    /// <summary>
    /// 当前子类型下，可显示成就里，可以领取的，没有则返回空
    /// </summary>
    private HKAchieveDataItem GetCurrSubTypeCanShowAndRewardItem(int _subType)
    {
        HKAchieveDataItem result = null;

        int typeState = GetTypeBySubType(_subType);
        // Zero from GetTypeBySubType means the subtype belongs to no type, so the result stays
        // null.
        if (typeState != 0)
        {
            if(AchieveCategoryDic.ContainsKey(typeState))
            {
                HKAchieveCategoryItem category = AchieveCategoryDic[typeState];

                if(category != null && category.achieveLittleCategoryDic.ContainsKey(_subType))
                {
                    HKAchieveLittleCategoryItem littleCategory = category.achieveLittleCategoryDic[_subType];

                    // Takes the first CanReward item among the subtype's visible items, in
                    // type_index order.
                    List<HKAchieveDataItem> tmpList = GetSortItemsByDic(littleCategory);

                    List<HKAchieveDataItem> resultList = GetCanShowItemsInLittleType(tmpList);

                    for (int i = 0 ; i < resultList.Count ; i++)
                    {
                        HKAchieveDataItem item = resultList[i];

                        if(item.State == HKAchieveDataItem.AchieveState.CanReward)
                        {
                            result = item;
                            break; 
                        }
                    }
                }  
            }
        }

        return result;
    }

    #region 成就总分数
    /// <summary>
    /// Sums the gained points over every registered type.
    /// </summary>
    public int GetAllAchieveGotPoint()
    {
        int result = 0;

        foreach (KeyValuePair<int,HKAchieveTypeDataItem> item in AchieveTypeDic)
        {
            HKAchieveTypeDataItem data = item.Value;

            if(data != null)
            {
                result += data.GotAchievePoint;
            }
        }

        return result;
    }
    #endregion

    /// <summary>
    /// 获取成就大项数据列表，排序完成
    /// </summary>
    public List<HKAchieveTypeDataItem> GetAchieveTypeDataList()
    {
        List<HKAchieveTypeDataItem> result = new List<HKAchieveTypeDataItem>();

        foreach (HKAchieveTypeDataItem item in AchieveTypeDic.Values)
        {
            // Only types that have a category entry are included.
            // DealAllAchieveDataAfterRefershDataByServer creates one for every registered type.
            if(AchieveCategoryDic.ContainsKey(item.TypeId))
            {
                result.Add(item);
            }
        }

        result.Sort(new HKAchieveTypeDataItemCompare());

        return result;
    }

    /// <summary>
    /// 通过type获取成就列表
    /// </summary>
    public List<HKAchieveDataItem> GetAchievesDataByType(int _typeId)
    {
        List<HKAchieveDataItem> result = new List<HKAchieveDataItem>();

        if(AchieveCategoryDic.ContainsKey(_typeId))
        {
            HKAchieveCategoryItem item = AchieveCategoryDic[_typeId];
            
            foreach (KeyValuePair<int, HKAchieveLittleCategoryItem> littleItem in item.achieveLittleCategoryDic)
            {
                // Gathers the visible items of each subtype, then re-sorts the whole list by state
                // and sub_type using HKAchieveDataItemCompare.
                List<HKAchieveDataItem> tmpList = GetSortItemsByDic(littleItem.Value);

                List<HKAchieveDataItem> resultList = GetCanShowItemsInLittleType(tmpList);

                result.AddRange(resultList);
            }

            result.Sort(new HKAchieveDataItemCompare());
        }

        return result;
    }

    /// <summary>
    /// 每个小类型的数据已经经过了排序
    /// </summary>
    private List<HKAchieveDataItem> GetSortItemsByDic(HKAchieveLittleCategoryItem _littleCategoryItem)
    {
        // Copies the non-null items and orders them by the row's type_index, ascending, which is
        // the order GetCanShowItemsInLittleType walks.
        List<HKAchieveDataItem> result = new List<HKAchieveDataItem>();

        if (_littleCategoryItem != null)
        {
            foreach (KeyValuePair<int, HKAchieveDataItem> item in _littleCategoryItem.achieveItemsDic)
            {
                HKAchieveDataItem tmpItem = item.Value;

                if (tmpItem != null)
                {
                    result.Add(tmpItem);
                }
            }

            result.Sort((_item1, _item2) =>
            {
                return _item1.Data.type_index.CompareTo(_item2.Data.type_index);
            });

            return result;
        }

        return result;
    }

    /// <summary>
    /// Walks a subtype's ordered chain and returns what the player may see. For example, A
    /// Complete, B CanReward and C in progress gives [A, B]. If B were instead unfinished and
    /// hidden, the result would be [A, C].
    /// </summary>
    private List<HKAchieveDataItem> GetCanShowItemsInLittleType(List<HKAchieveDataItem> _sortedList)
    {
        List<HKAchieveDataItem> result = new List<HKAchieveDataItem>();

        for (int i = 0; i < _sortedList.Count; i++)
        {
            HKAchieveDataItem item = _sortedList[i];

            if (item != null)
            {
                // Every Complete item with full progress is kept and the walk continues. The first
                // reached item that is InPorgressing and not hidden, or CanReward, is kept and
                // ends the walk.
                if (item.Progress >= item.FullMaxValue)
                {
                    if(item.State == HKAchieveDataItem.AchieveState.InPorgressing)
                    {
                        if(item.Data.is_hide == 1)
                        {
                            continue;
                        }

                        result.Add(item);
                        break;
                    }
                    else if (item.State == HKAchieveDataItem.AchieveState.CanReward)
                    {
                        result.Add(item);
                        break;
                    }
                    else if(item.State == HKAchieveDataItem.AchieveState.Complete)
                    {
                        result.Add(item);
                    }
                }
                else if(item.Progress < item.FullMaxValue)
                {
                    if (item.Data.is_hide == 1)
                    {
                        continue;
                    }
                    result.Add(item);
                    break;
                }
            }
        }   

        return result;
    }

    /// <summary>
    /// 刷新小类型标识（类别，小类排序标识等）
    /// </summary>
    public void DealAllAchieveDataAfterRefershDataByServer()
    {
        // The lasting effect is that GetAchieveCategoryItemByType creates an empty category for
        // each registered type. As a result, types with no filed achievements still appear in
        // GetAchieveTypeDataList.
        foreach (KeyValuePair<int, HKAchieveTypeDataItem> item in AchieveTypeDic)
        {
            if (item.Value != null)
            {
                HKAchieveTypeDataItem typeData = item.Value;

                if (typeData != null)
                {
                    HKAchieveCategoryItem category = GetAchieveCategoryItemByType(typeData.TypeId);
                }
            }
        }
    }

    /// <summary>
    /// 获取类型分类数据
    /// </summary>
    private HKAchieveCategoryItem GetAchieveCategoryItemByType(int _type)
    {
        // Get-or-create: a missing type gets a new, empty category, so the result is never null.
        HKAchieveCategoryItem categoryItem = null;

        if (AchieveCategoryDic.ContainsKey(_type))
        {
            categoryItem = AchieveCategoryDic[_type];
        }
        else
        {
            categoryItem = new HKAchieveCategoryItem(_type);
            AchieveCategoryDic.Add(_type, categoryItem);
        }

        return categoryItem;
    }

    /// <summary>
    /// 获取子类型分类结果
    /// </summary>
    private HKAchieveLittleCategoryItem GetAchieveLittleCategoryItemBySubType(HKAchieveCategoryItem _categoryItem, int _subType)
    {
        // Get-or-create for the subtype level: a missing subtype gets a new, empty group.
        HKAchieveLittleCategoryItem result = null;

        if (_categoryItem.achieveLittleCategoryDic.ContainsKey(_subType))
        {
            result = _categoryItem.achieveLittleCategoryDic[_subType];
        }
        else
        {
            result = new HKAchieveLittleCategoryItem(_subType);

            _categoryItem.achieveLittleCategoryDic.Add(_subType, result);
        }

        return result;
    }

    #region 红点
    /// <summary>
    /// Returns true as soon as any category has a red dot, and false when there are no categories.
    /// </summary>
    public bool isAchieveShowRedDot()
    {
        bool isShow = false;

        foreach (KeyValuePair<int,HKAchieveCategoryItem> item in AchieveCategoryDic)
        {
            HKAchieveCategoryItem memItem = item.Value;

            isShow = isShowRedDotByOneType(memItem.TypeId);

            if(isShow == true)
            {
                break;
            }
        }

        return isShow;
    }

    /// <summary>
    /// A type shows a red dot when any of its subtypes has a CanReward item among its visible
    /// items. CanReward items after the point where the walk stopped do not count.
    /// </summary>
    public bool isShowRedDotByOneType(int _type)
    {
        bool isShow = false;

        if (AchieveCategoryDic.ContainsKey(_type))
        {
            HKAchieveCategoryItem categoryItem = AchieveCategoryDic[_type];

            if (categoryItem != null)
            {
                foreach (KeyValuePair<int, HKAchieveLittleCategoryItem> item in categoryItem.achieveLittleCategoryDic)
                {
                    List<HKAchieveDataItem> tmpList = GetSortItemsByDic(item.Value);

                    List<HKAchieveDataItem> resultList = GetCanShowItemsInLittleType(tmpList);

                    for (int i = 0 ; i < resultList.Count ; i++)
                    {
                        HKAchieveDataItem dataItem = resultList[i];

                        if (dataItem != null)
                        {
                            if(dataItem.State == HKAchieveDataItem.AchieveState.CanReward)
                            {
                                isShow = true;
                                break;
                            }
                        }
                    }

                    if(isShow == true)
                    {
                        break;
                    }
                }
            }
        }

        return isShow;
    }

    /// <summary>
    /// 通过小类型获取大类型,如果没有对应数据，返回0
    /// </summary>
    public int GetTypeBySubType(int _subType)
    {
        // Returns the first type, in dictionary enumeration order, whose SubTypeIds contains the
        // subtype. It returns 0 when none does, which callers treat as not found.
        int result = 0;

        foreach (KeyValuePair<int, HKAchieveTypeDataItem> item in AchieveTypeDic)
        {
            if (item.Value!=null)
            {
                HKAchieveTypeDataItem typeData = item.Value;

                if(typeData != null)
                {
                    if(typeData.SubTypeIds.Contains(_subType))
                    {
                        result = typeData.TypeId;
                        break;
                    }
                }
            }
        }

        return result;
    }
    #endregion
}
