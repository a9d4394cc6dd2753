/*
 * Holds the display settings for an activity's 3D model and, for player models, turns model_param
 * into item records grouped by equipment slot. ParseEquip reads model_type and model_param, so
 * both must be set before it is called. It clears equipDict first, so calling it again rebuilds
 * the dictionary rather than adding to it.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 活动3d模型展示vo类
/// </summary>
public class HKActivity3DModelVo
{
    public int task_dialy_id;                                   // 任务id
    public string background_img;                               // 背景图地址	
    public HKInnerAdDefine.ModelType model_type;                // 模型类型
    public string model_param;                                  // 模型参数
    public float local_scale;                                   // 模型缩放
    public string offset_value;                                 // 模型偏移量  位置X;位置Y;位置Z   如"0.5;1.5;2.5"
    public Dictionary<int, List<table_item_model>> equipDict = new Dictionary<int, List<table_item_model>>();       // 装备列表

    public void ParseEquip()
    {
        equipDict.Clear();
        
        if (model_type == HKInnerAdDefine.ModelType.Player)
        {
            if (string.IsNullOrEmpty(model_param))
                return;

            // Each entry has the form "goodsNo#slot". For example, "1001#2;1002#2" puts both
            // items' records into equipDict[2], in order, if both ids resolve. Entries with the
            // wrong part count, empty parts, non-integer parts or an unknown item id are skipped
            // silently.
            var equips = model_param.Split(';');
            for (int i = 0; i < equips.Length; i++)
            {
                if (string.IsNullOrEmpty(equips[i]))
                    continue;

                var _equip = equips[i].Split('#');
                if (_equip.Length != 2)
                    continue;

                if (string.IsNullOrEmpty(_equip[0]) || string.IsNullOrEmpty(_equip[1]))
                    continue;

                int goodsNo = -1;
                int equipSlot = -1;
                if (int.TryParse(_equip[0], out goodsNo) && int.TryParse(_equip[1], out equipSlot))
                {
                    var item = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(goodsNo);
                    if (item == null)
                        continue;

                    if (!equipDict.ContainsKey(equipSlot))
                        equipDict.Add(equipSlot, new List<table_item_model>());

                    equipDict[equipSlot].Add(item);
                }
            }
        }
    }

}
