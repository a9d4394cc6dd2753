/*
 * Holds one row of the item composition table, keeping consume_items as raw text and its parsed
 * pairs in materials.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 合成表
/// </summary>
[Serializable]
public class table_item_composite : HKDataModelInterface
{
    public int id;
    public byte type;//类型
    public int target_item_id;//目标对象
    public string consume_items;//消耗物品
    public string ui_position;
    public int ui_scale;
    public string ui_angle;
    public string avatar;
    
    /// <summary>
    /// Null until HKItemCompositeManager.AnalysisData stores the (id, count) pairs that
    /// ParseMaterial produced.
    /// </summary>
    List<KeyValuePair<int,int>> m_Materials ;

    public List<KeyValuePair<int, int>> materials
    {
        get { return m_Materials; }
        set { m_Materials = value; }
    }

    //客户端自定义类型文件填充
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        // Always returns false.
        return false;
    }
}
