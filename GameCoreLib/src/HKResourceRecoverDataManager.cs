/*
 * Keeps recoverable entries in two dictionaries keyed by id, one for ordinary resources and one
 * for liveness, and answers queries over them for the recovery window and its rows. Liveness
 * entries count in lists, totals and the red-dot check only while the LiveNess module is open, so
 * closing that module hides them without removing them. Add calls ignore an id already present,
 * and deletes of absent ids do nothing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ElnoDex;
using CatLib;

public class HKResourceRecoverDataManager : HKSingletonMonoBehaviour<HKResourceRecoverDataManager> {
    //资源恢复活跃度的Id
    public System.Int32 ResourceRecoverLivenessFindId = 5001;

    private System.Collections.Generic.Dictionary<System.Int32, HKResourceRecoverDataItem> ResourceRecoverDic =
        new System.Collections.Generic.Dictionary<System.Int32, HKResourceRecoverDataItem>();
    private System.Collections.Generic.Dictionary<System.Int32, HKResourceRecoverDataItem> LivenessRecoverDic =
        new System.Collections.Generic.Dictionary<System.Int32, HKResourceRecoverDataItem>();

    /// <summary>
    /// Clears only the ordinary dictionary; liveness entries are cleared separately by
    /// ClearLivenessData.
    /// </summary>
    public void ClearAllResourceRecoverData() {
        ResourceRecoverDic.Clear();
    }

    public void ClearLivenessData() {
        LivenessRecoverDic.Clear();
    }

    public void AddResourceRecoverData(HKResourceRecoverDataItem _dataItem) {
        // A duplicate id keeps the first item added; the new one is dropped rather than replacing
        // it.
        if(!ResourceRecoverDic.ContainsKey(_dataItem.id)) {
            ResourceRecoverDic.Add(_dataItem.id, _dataItem);
        }
    }

    public void DeleteResourceRecoverDataById(System.Int32 _id) {
        if (ResourceRecoverDic.ContainsKey(_id)) {
            ResourceRecoverDic.Remove(_id);
        }
    }

    public void AddLivenessResourceRecoverData(HKResourceRecoverDataItem _dataItem) {
        if (!LivenessRecoverDic.ContainsKey(_dataItem.id)) {
            LivenessRecoverDic.Add(_dataItem.id, _dataItem);
        }
    }

    public void DeleteLivenessResourceRecoverDataById(System.Int32 _id) {
        if (LivenessRecoverDic.ContainsKey(_id)) {
            LivenessRecoverDic.Remove(_id);
        }
    }

    public System.Collections.Generic.List<HKResourceRecoverDataItem> GetAllResourceRecoverData() {
        System.Collections.Generic.List<HKResourceRecoverDataItem> tempRecoverDataList = new System.Collections.Generic.List<HKResourceRecoverDataItem>();
        foreach(var item in ResourceRecoverDic) {
            if(null != item.Value) {
                tempRecoverDataList.Add(item.Value);
            }
        }

        // Orders ordinary entries by ascending id, e.g. ids 7, 2, 5 become 2, 5, 7.
        tempRecoverDataList.Sort(delegate (HKResourceRecoverDataItem _item1, HKResourceRecoverDataItem _item2) {
            if (_item1.id > _item2.id) {
                return 1;
            }
            else if (_item1.id == _item2.id) {
                return 0;
            }
            return -1;
        });

        //如果活跃度未开启不显示活跃度的资源恢复
        if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.LiveNess)) {
            foreach(var item in LivenessRecoverDic) {
                if(null != item.Value) {
                    // Each liveness entry is inserted at index 0, so all of them end up ahead of
                    // the sorted entries, in reverse of the dictionary's enumeration order.
                    tempRecoverDataList.Insert(0, item.Value);
                }
            }
        }

        return tempRecoverDataList;
    }

    //获取快速找回所有需要钻石数量
    public System.Int32 GetQuickFindAllNeedDiamondCount() {
        // Sums consume_diamond times LastFindCount over every entry with table data, e.g. 10 × 3
        // plus 5 × 2 gives 40; liveness entries are added only while that module is open.
        System.Int32 tempDiamondCount=0;

        foreach (var item in ResourceRecoverDic) {
            HKResourceRecoverDataItem dataItem = item.Value;

            if (null != dataItem && null != dataItem.Data) {
                // Data is checked for null, as in SetRewardStringList.
                tempDiamondCount += dataItem.Data.consume_diamond * dataItem.LastFindCount;
            }
        }

        //活跃度的资源恢复
        if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.LiveNess)) {
            foreach (var item in LivenessRecoverDic) {
                HKResourceRecoverDataItem dataItem = item.Value;

                if (null != dataItem && null != dataItem.Data) {
                    tempDiamondCount += dataItem.Data.consume_diamond * dataItem.LastFindCount;
                }
            }
        }

        return tempDiamondCount;
    }

    //获取快速找回所有需要黄金的数量
    public System.Int32 GetQuickFindAllNeedGoldCount() {
        // Same total as the diamond count, but over consume_gold.
        System.Int32 tempGoldCount = 0;

        foreach (var item in ResourceRecoverDic) {
            HKResourceRecoverDataItem dataItem = item.Value;

            if (null != dataItem && null != dataItem.Data) {
                tempGoldCount += dataItem.Data.consume_gold * dataItem.LastFindCount;
            }
        }

        //活跃度的资源恢复数据
        if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.LiveNess)) {
            foreach (var item in LivenessRecoverDic) {
                HKResourceRecoverDataItem dataItem = item.Value;

                if (null != dataItem && null != dataItem.Data) {
                    tempGoldCount += dataItem.Data.consume_gold * dataItem.LastFindCount;
                }
            }
        }

        return tempGoldCount;
    }

    /// <summary>
    /// True only when the resource-recover module is open and at least one entry is counted;
    /// HasResourceRecoverData applies the identical test.
    /// </summary>
    public System.Boolean canShowRedDot() {
        System.Boolean isShow = false;
        if(HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Weal_ResourceRecover)
            && GetResourceRecoverCount() > 0) {
            isShow = true;
        }
        return isShow;
    }

    public System.Boolean HasResourceRecoverData() {
        if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Weal_ResourceRecover)
            && GetResourceRecoverCount() > 0) {
            return true;
        }

        return false;
    }

    //获取可资源恢复的数量
    private System.Int32 GetResourceRecoverCount() {
        System.Int32 tempCount = 0;

        // Counts dictionary entries directly, so the result rises and falls with each Add and
        // Delete call.
        tempCount += ResourceRecoverDic.Count;

        if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.LiveNess)) {
            tempCount += LivenessRecoverDic.Count;
        }

        return tempCount;
    }

    public void RefershResourceRecoverBtn() {
        // Sends a global event asking the menu to refresh its button state for the main-city
        // recovery module; it carries no entry data.
        App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Globle_MenuWindow_Refresh_Btn_State_Event, HKModuleDefine.moduleType.ResourceRecoveryMainCity);
    }

}
