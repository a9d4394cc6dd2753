/*
 * Keeps gatherEquipData keyed by int. CheckTip reports whether any entry with state 0 is fully met
 * by the items currently worn in body slots 1 to 8.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKGatherEquipDataManager : HKSingletonMonoBehaviour<HKGatherEquipDataManager> {

    public Dictionary<int, HKGatherEquipVo> gatherEquipData = new Dictionary<int, HKGatherEquipVo>(); //聚灵套装信息

    public bool CheckTip()
    {
        List<HKItemDataL> _list = new List<HKItemDataL>();
        // Slot values 1 to 8 are read in order. Null items are kept in the list and skipped later
        // when counting.
        for (int i = 1; i <= 8; i++)
        {
            HKItemDataL _item = HKRoleItemManager.GetInstance().GetBodyItemByPosition((HKItemDefine.装备部位)i);
            if (gatherEquipData != null)
            {
                _list.Add(_item);
            }
            else
            {
                _list.Clear();
                _list = null;
                return false;
            }
        }
        foreach (HKGatherEquipVo vo in gatherEquipData.Values)
        {
            //未激活
            if (vo.state == 0)
            {
                int _number = 0;
                for (int j = 0; j < _list.Count; j++)
                {
                    HKItemDataL _item = _list[j];
                    if (_item != null)
                    {
                        //判断战魄是否为此战魄
                        if (_item.itemModel.grade_limit == vo.level && _item.grade >= vo.quality)
                        {
                            _number++;
                        }
                    }
                    
                }
                //聚灵套装个数满足条件
                if (_number == 8) return true;
            }
        }
        return false;

    }

}
