/*
 * Shows a row of buff icons, one pooled HKUIBuffItem per buff, taken from either server buffs or
 * client HKBuffL buffs. Both UpdateBuff overloads size the pool with PrepareItems, fill the first
 * items in order and then reposition the grid. UpdateBuffTime later refreshes only the icons that
 * are visible and hold a buff.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 一排buff图标：每个buff一个HKUIBuffItem（由itemPrefab生成，多出来的隐藏留待再用），显示图标与剩余时间
/// </summary>
public class HKUIBuffGrid : MonoBehaviour
{
    /// <summary>
    /// 排列图标的表格
    /// </summary>
    public UIGrid grid;
    /// <summary>
    /// 一个buff图标
    /// </summary>
    public GameObject itemPrefab;

    /// <summary>
    /// Icons created so far. The pool never shrinks; surplus entries are hidden and reused.
    /// </summary>
    private readonly List<HKUIBuffItem> items = new List<HKUIBuffItem>();

    /// <summary>
    /// 显示服务器下发的buff
    /// </summary>
    public void UpdateBuff(List<ServerBackBaseBuff> _buffs)
    {
        // A null list counts as empty, which hides every icon.
        int count = null == _buffs ? 0 : _buffs.Count;
        PrepareItems(count);
        // The items.Count bound covers a pool that could not grow: with 5 buffs but only 3 items
        // made, the last 2 buffs are not shown.
        for (int i = 0; i < count && i < items.Count; i++)
        {
            items[i].SetData(_buffs[i]);
        }
        Reposition();
    }

    /// <summary>
    /// 显示客户端的buff
    /// </summary>
    public void UpdateBuff(List<HKBuffL> _buffs)
    {
        int count = null == _buffs ? 0 : _buffs.Count;
        PrepareItems(count);
        for (int i = 0; i < count && i < items.Count; i++)
        {
            items[i].SetData(_buffs[i]);
        }
        Reposition();
    }

    /// <summary>
    /// 刷新显示中的buff的剩余时间
    /// </summary>
    public void UpdateBuffTime()
    {
        foreach (HKUIBuffItem item in items)
        {
            // Hidden icons still hold their old buff, so activeSelf is checked to avoid ticking
            // stale entries.
            if (null != item && item.gameObject.activeSelf && (null != item.currBuff || null != item.currBuffL))
            {
                item.SetLastTime();
            }
        }
    }

    /// <summary>
    /// 前_count个图标显示，其余隐藏；不够时由itemPrefab再生成
    /// </summary>
    private void PrepareItems(int _count)
    {
        // Icons go under the grid when one is set, otherwise under this object.
        GameObject parent = null != grid ? grid.gameObject : gameObject;
        while (items.Count < _count && null != itemPrefab)
        {
            GameObject go = NGUITools.AddChild(parent, itemPrefab);
            HKUIBuffItem item = go.GetComponent<HKUIBuffItem>();
            // A prefab without HKUIBuffItem stops growth here, so the pool stays smaller than
            // _count.
            if (null == item)
            {
                break;
            }
            items.Add(item);
        }
        for (int i = 0; i < items.Count; i++)
        {
            // Example: with 4 items and _count 2, items 0 and 1 are shown and items 2 and 3 are
            // hidden.
            items[i].gameObject.SetActive(i < _count);
        }
    }

    private void Reposition()
    {
        if (null != grid)
        {
            grid.Reposition();
        }
    }
}
