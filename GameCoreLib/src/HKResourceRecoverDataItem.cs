/*
 * Holds one resource-recovery entry: the constructor stores an id and a remaining count, looks up
 * the entry's table row by id, and builds reward display strings scaled by that count. The string
 * list is rebuilt only by SetRewardStringList, so changing LastFindCount afterwards leaves
 * RewardsStrList showing the old amounts until that method runs again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ElnoDex;
using CatLib;

public class HKResourceRecoverDataItem {

    public System.Int32 id;
    private table_resource_recover data;
    private System.Int32 lastFindCount;
    private System.Collections.Generic.List<string> rewardsStrList = new System.Collections.Generic.List<string>();

    public HKResourceRecoverDataItem(System.Int32 _id,System.Int32 _lastTime) {
        this.id = _id;
        this.lastFindCount = _lastTime;

        // Data may be null if no row matches the id; SetRewardStringList then returns without
        // filling the list.
        data = DataBaseManager<HKResourceRecoverManager,table_resource_recover>.GetInstance().GetResourceRecoverModelById(id);
        SetRewardStringList();
    }

    public table_resource_recover Data {
        get {
            return data;
        }
    }

    public System.Int32 LastFindCount {
        get {
            return lastFindCount;
        }
        set {
            lastFindCount = value;
        }
    }

    public System.Collections.Generic.List<string> RewardsStrList {
        get {
            return rewardsStrList;
        }
    }

    //设置奖励字符数组
    public void SetRewardStringList() {
        if (null == data) {
            return;
        }

        // Clearing first lets repeat calls replace the lines instead of appending duplicates.
        rewardsStrList.Clear();

        //设置资源恢复经验
        if (data.diamond_type_exp > 0) {
            System.String tempStr = System.String.Format(HKI18NDefine.ResourceRecoverExpTips, data.diamond_type_exp * lastFindCount);
            rewardsStrList.Add(tempStr);
        }

        // diamond_type_items holds entries separated by '&', each as itemId#count; e.g.
        // "101#2&205#1" with lastFindCount 3 yields counts 6 and 3. Entries without exactly two
        // parts, and ids with no item row, are skipped; Int32.Parse throws on non-numeric parts.
        if (!string.IsNullOrEmpty(data.diamond_type_items)) {
            System.String[] itemsArray = data.diamond_type_items.Split('&');
            foreach (System.String item in itemsArray) {
                if (!System.String.IsNullOrEmpty(item)) {
                    System.String[] param = item.Split('#');
                    if (param.Length == 2) {
                        System.Int32 itemId = System.Int32.Parse(param[0]);
                        System.Int32 itemCount = System.Int32.Parse(param[1]);

                        table_item_model tempItemModel = DataBaseManager<HKItemDataManager,table_item_model>.GetInstance().GetItemDataById(itemId);

                        if(null != tempItemModel) {
                            System.String rewardStr = System.String.Format("[99ade5]{0}：[-][c7e9ef]{1}[-]", tempItemModel.name_i18n, itemCount * lastFindCount);
                            rewardsStrList.Add(rewardStr);
                        }
                    }
                }
            }
        }
    }


}
