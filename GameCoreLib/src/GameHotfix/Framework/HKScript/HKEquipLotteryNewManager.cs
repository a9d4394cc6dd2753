/*
 * Loads equip_lottery rows by id and, at load time, parses each row's params and its items_lottery
 * reward list. It then builds EquipLotteryModel entries for display. Before an item is looked up,
 * SetLotteryDataItemID rewrites the row's item_id and item_num in place from its Rewards, using
 * the hero's current occupation, so results depend on the hero at call time. The list methods
 * filter rows by lottery type and box-show flag, resolve each item through HKItemDataManager, and
 * keep items whose occupation_limit is -1 or equals the hero's occupation. The position and scale
 * helpers pick per-occupation UI values from a row.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace GameHotfix.Framework.HKScript
{
    [DataManager("equip_lottery")]
    public class HKEquipLotteryNewManager : DataBaseManager<HKEquipLotteryNewManager, table_equip_lottery>
    {
        private readonly Dictionary<int, table_equip_lottery> EquipLotteryModes =
            new Dictionary<int, table_equip_lottery>();

        public override void LoadTableData(string _tableName, string _typeFullName)
        {
            base.LoadTableData(_tableName, _typeFullName);
            for (var i = 0; i < rawDatas.Count; i++)
            {
                var dataMuban = rawDatas[i];
                dataMuban.parseParam();
                GetRewardByData(dataMuban);
                // With duplicate ids the first row is kept and later ones are skipped, though
                // their rewards are still parsed.
                if (!EquipLotteryModes.ContainsKey(dataMuban.id)) EquipLotteryModes.Add(dataMuban.id, dataMuban);
            }
        }

        public EquipLotteryModel GetEquipLotterModelById(int _id)
        {
            if (!EquipLotteryModes.ContainsKey(_id))
                return null;

            var data = EquipLotteryModes[_id];
            // This must run before the item lookup, because item_id is only set for the hero's
            // occupation here.
            SetLotteryDataItemID(data);

            var itemModel = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(data.item_id);

            // Null is returned both for an unknown lottery id and for an item id that
            // HKItemDataManager cannot resolve.
            if (itemModel == null)
                return null;

            var eqm = new EquipLotteryModel();
            eqm.TableEquipLotteryData = data;
            eqm.itemDataBase = itemModel;
            eqm.is_show = data.is_show;
            eqm.itemId = data.item_id;
            eqm.itemNum = data.item_num;
            return eqm;
        }


        public List<EquipLotteryModel> GetBoxShowForGoldAndDaimond()
        {
            var list = new List<EquipLotteryModel>();

            var occ = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
            foreach (var item in EquipLotteryModes)
            {
                if (item.Value.is_box_show != 1) continue;

                if (item.Value.lottery_type != HKDestinyDefine.lotteryGoldType &&
                    item.Value.lottery_type != HKDestinyDefine.lotteryDiamondType)
                    continue;

                SetLotteryDataItemID(item.Value);

                var items = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(item.Value.item_id);
                if (items == null) continue;

                if (item.Value.is_box_show == 1 && (item.Value.lottery_type == HKDestinyDefine.lotteryGoldType ||
                                                    item.Value.lottery_type == HKDestinyDefine.lotteryDiamondType))
                {
                    // && binds tighter than ||, so the step >= 6 requirement applies only to items
                    // tied to the hero's occupation; items with occupation_limit -1 pass at any
                    // step.
                    if (items.occupation_limit == -1 || items.occupation_limit == occ && items.step >= 6)
                    {
                        var eqm = new EquipLotteryModel();
                        eqm.TableEquipLotteryData = item.Value;
                        eqm.itemDataBase = items;
                        eqm.itemId = items.id;
                        list.Add(eqm);
                    }
                }
            }

            // Only this list is sorted by table id; GetBoxShowForVIP and GetListById return items
            // in dictionary enumeration order.
            list = list.OrderBy(a => a.TableEquipLotteryData.id).ToList();

            return list;
        }

        public List<EquipLotteryModel> GetBoxShowForVIP()
        {
            var list = new List<EquipLotteryModel>();
            var occ = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
            foreach (var item in EquipLotteryModes)
            {
                // VIP rows are selected by type alone, without the is_box_show check the other
                // lists apply.
                if (item.Value.lottery_type == HKDestinyDefine.lotteryVIPType)
                {
                    SetLotteryDataItemID(item.Value);

                    var items = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(item.Value.item_id);
                    if (items == null) continue;

                    if (items.occupation_limit == -1 || items.occupation_limit == occ)
                    {
                        var eqm = new EquipLotteryModel();
                        eqm.TableEquipLotteryData = item.Value;
                        eqm.itemDataBase = items;
                        eqm.itemId = items.id;
                        list.Add(eqm);
                    }
                }
            }

            return list;
        }

        public List<EquipLotteryModel> GetListById(int _type)
        {
            var list = new List<EquipLotteryModel>();
            var occ = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
            foreach (var item in EquipLotteryModes)
            {
                // _type is matched against lottery_type, not against the row id.
                if (item.Value.lottery_type == _type && item.Value.is_box_show == 1)
                {
                    SetLotteryDataItemID(item.Value);

                    var items = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(item.Value.item_id);
                    if (items == null) continue;

                    if (items.occupation_limit == -1 || items.occupation_limit == occ)
                    {
                        var eqm = new EquipLotteryModel();
                        eqm.TableEquipLotteryData = item.Value;
                        eqm.itemDataBase = items;
                        eqm.itemId = items.id;
                        list.Add(eqm);
                    }
                }
            }

            return list;
        }

        public void GetRewardByData(table_equip_lottery data)
        {
            if (data != null)
            {
                // Clearing first means parsing the same row again replaces its rewards instead of
                // appending duplicates.
                data.Rewards.Clear();
                //data.items_lottery String 奖励
                var rewardsStr = data.items_lottery;
                if (!string.IsNullOrEmpty(rewardsStr))
                {
                    // Entries are separated by '&' and each has the form "itemId#num#occ".
                    // "501#2#-1&502#1#3" gives two RewardItems, the second only for occupation 3.
                    // Entries without exactly three parts are skipped, and non-numeric text makes
                    // Convert.ToInt32 throw.
                    var rewards = rewardsStr.Split('&');
                    if (rewards.Length > 0)
                        for (var i = 0; i < rewards.Length; i++)
                        {
                            var itemsArry = rewards[i].Split('#');
                            if (itemsArry.Length == 3)
                            {
                                var itemId = System.Convert.ToInt32(itemsArry[0]);
                                var num = System.Convert.ToInt32(itemsArry[1]);
                                var occ = System.Convert.ToInt32(itemsArry[2]);
                                var rItem = new RewardItem(itemId, num);
                                rItem.occ = occ;
                                data.Rewards.Add(rItem);
                            }
                        }
                }
            }
        }

        public void SetLotteryDataItemID(table_equip_lottery data)
        {
            //获取展示道具（职业ID item_id num）
            if (data.Rewards.Count > 0)
            {
                var outccc = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;

                for (var i = 0; i < data.Rewards.Count; i++)
                {
                    var item = data.Rewards[i];

                    // The loop does not stop at the first match, so the last matching reward wins.
                    // With rewards (occ -1, item 501) then (occ 3, item 502) and hero occupation
                    // 3, item_id ends as 502. If nothing matches, item_id and item_num keep their
                    // previous values.
                    if (item.occ == outccc || item.occ == -1)
                    {
                        data.item_id = item.itemId;
                        data.item_num = item.num;
                    }
                }
            }
        }


        public Vector3 SetLotteryEquipModelPos(table_equip_lottery data)
        {
            var pos = Vector3.zero;

            // Returns Vector3.zero when the table has no positions or none for the hero's
            // occupation.
            if (data.UI_postionDic.Count > 0)
            {
                var occ = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
                if (data.UI_postionDic.Keys.Contains(occ))
                    pos = new Vector3(data.UI_postionDic[occ].x, data.UI_postionDic[occ].y, data.UI_postionDic[occ].z);
            }

            return pos;
        }

        public float SetLotteryEquipModelScale(table_equip_lottery data)
        {
            var scale = 0f;

            // Returns 0 when the table has no scales or none for the hero's occupation.
            if (data.UI_Scale.Count > 0)
            {
                var occ = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
                if (data.UI_Scale.Keys.Contains(occ))
                    scale = data.UI_Scale[occ];
            }

            return scale;
        }
    }
}
