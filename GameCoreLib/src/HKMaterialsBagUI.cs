/*
 * Shows the player's merge materials as a grid. SetMaterials collects one entry per bag item model
 * that has a single-material recipe, sorts mergeable entries first, fills a pooled grid padded to
 * whole rows of five and at least 30 cells, and then restores or replaces the selection. Clicking
 * a face moves the selection sprite and notifies onItemClick, which also receives null when the
 * previous selection is dropped. SelectMergeItem picks the first visible marked face.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// 材料背包的视图界面
/// </summary>
public class HKMaterialsBagUI : MonoBehaviour
{
    #region UNITY_INSPECTOR

    /// <summary>
    /// item 预制
    /// </summary>
    public GameObject itemPrefab;

    /// <summary>
    /// itemGrid
    /// </summary>
    public UIGrid item_grid;

    public UISprite selected_sp;
    #endregion

    #region  GET SET
    HKSpriteData heroData;

    /// <summary>
    /// Pool of faces, grown on demand; faces past the current cell count are hidden, not destroyed.
    /// </summary>
    public List<HKItemFace> cacheList = new List<HKItemFace>();

    public HKItemFace currItem;
    HKItemFace firstMergeItem;
    #endregion

    #region  PUBLIC

    /// <summary>
    /// Selects the first active face, in grid order, whose mark object is active; it does nothing
    /// when no face is marked.
    /// </summary>
    public void SelectMergeItem()
    {
        foreach (var item in this.cacheList)
        {
            if (item.gameObject.activeInHierarchy && item.mark_go.activeInHierarchy)
            {
                OnItemClick(item);
                return;
            }
        }
    }

    /// <summary>
    /// 设置材料视图
    /// </summary>
    public void SetMaterials()
    {
        List<HKItemDataL> itemList = HKRoleItemManager.GetInstance().GetItemsInBag();

        if (heroData == null)
        {
            // Hero data is fetched once and kept for occupation lookups.
            this.heroData = HKSpriteManager.GetInstance().Hero.Data;
        }

        List<HKItemDataL> dataList = new List<HKItemDataL>();

        List<int> idList = new List<int>();
        for (int i = 0; i < itemList.Count; i++)
        {
            HKItemDataL item = itemList[i];

            // Only the first bag entry of a model builds an entry; has_num below is fetched per
            // model id instead of being taken from that entry.
            if (idList.Contains(item.itemModelId))
            {
                continue;
            }
            idList.Add(item.itemModelId);
            // The recipe lookup passes the hero's occupation when the item's occupation limit is
            // anything but -1, and otherwise passes the limit itself, -1.
            table_item_composite model = HKItemCompositeManager.GetInstance().GetDataByMaterialId(item.itemModel.id, item.itemModel.occupation_limit != -1 ? heroData.occupation : item.itemModel.occupation_limit);
            if (model == null)
            {
                HKDebug.LogOrange("碎片道具 在合成表中缺少相关配置 ==> 道具ID:" + item.itemModel.id + " |职业: " + heroData.occupation, "HKDEBUG");
                continue;
            }

            // Only recipes with exactly one material are listed, but idList already holds skipped
            // ids, which matters for the selection check below.
            if (model.materials.Count != 1)
            {
                continue;
            }

            int need_num = model.materials[0].Value;
            int has_num = HKRoleItemManager.GetInstance().GetCountByItemModelId(item.itemModel.id);
            // can_merge compares owned with needed: 7 owned against a need of 10 gives false, and
            // 10 or more gives true. The count is narrowed to short.
            HKItemDataL data = new HKItemDataL() { itemModel = item.itemModel, itemModelId = item.itemModel.id, num = (short)has_num, can_merge = has_num >= need_num };

            dataList.Add(data);
        }

        int occu = HKSpriteManager.GetInstance().Hero.Data.occupation;
        int lastSelectId = 0;

        if (this.currItem != null)
        {
            lastSelectId = this.currItem.itemData.itemModelId;
        }

        // Keeps the previous selection only if one exists, its model is still among the bag ids
        // and it still passes the merge check; otherwise the selection is cleared and listeners
        // get null. The first test short-circuits, so a null currItem is never read.
        if (lastSelectId == 0 || !idList.Contains(lastSelectId) || !HKRoleItemManager.GetInstance().CheckMergeSingleItem(this.currItem.itemData.itemModel, occu))
        {
            lastSelectId = 0;
            this.SelectedItem(null);

            if (onItemClick != null)
            {
                onItemClick(null);
            }
        }

        // OrderBy is stable, so the second sort puts mergeable entries first (false sorts before
        // true) while keeping order_id order within each group.
        dataList = dataList.OrderBy(l => l.itemModel.order_id).OrderBy(l => !l.can_merge).ToList();

        int showCount = 0;
        // Cells fill whole rows of five with a minimum of 30: 12 entries give 3 rows and 15 cells,
        // raised to 30; 33 entries give 7 rows and 35 cells.
        int row = Mathf.CeilToInt(dataList.Count / 5f);
        showCount = row * 5;
        if (showCount < 30)
        {
            showCount = 30;
        }

        bool checkMerge = false;
        HKItemFace firstMergeItem = null;
        for (int i = 0; i < showCount; i++)
        {
            HKItemFace hkItem;
            if (i < this.cacheList.Count)
            {
                hkItem = this.cacheList[i];
            }
            else
            {
                GameObject item = Instantiate(this.itemPrefab) as GameObject;
                item.transform.parent = this.item_grid.transform;
                item.transform.localScale = Vector3.one;

                hkItem = item.GetComponent<HKItemFace>();
                this.cacheList.Add(hkItem);
            }
            hkItem.gameObject.SetActive(true);
            if (i < dataList.Count)
            {
                checkMerge = false;
                hkItem.SetData(dataList[i], HKItemDefine.装备部位.无);
                // Data faces are named by their 1-based position, while padding faces get a fixed
                // name and cleared data.
                hkItem.name = (i + 1) + string.Empty;
                checkMerge = HKRoleItemManager.GetInstance().CheckMergeSingleItem(dataList[i].itemModel, occu);
                hkItem.SetMarkState(checkMerge);

                // With a kept selection, the face now showing that model is chosen; otherwise it
                // is the first data face, which after sorting is a mergeable one if any exist.
                if (lastSelectId != 0)
                {
                    if (lastSelectId == hkItem.itemModel.id)
                    {
                        firstMergeItem = hkItem;
                    }
                }
                else
                {
                    if (firstMergeItem == null)
                    {
                        firstMergeItem = hkItem;
                    }
                }
            }
            else
            {
                hkItem.name = "9999999";
                hkItem.ClearData();
            }

            hkItem.onItemClick = this.OnItemClick;
        }
        if (this.cacheList.Count > showCount)
        {
            for (int i = showCount; i < this.cacheList.Count; i++)
            {
                this.cacheList[i].gameObject.SetActive(false);
            }
        }

        // Falls back to the current face; OnItemClick ignores it if it is null, empty or already
        // current.
        if (firstMergeItem == null)
        {
            firstMergeItem = this.currItem;
        }
        OnItemClick(firstMergeItem);

        this.item_grid.repositionNow = true;

        this.item_grid.onReposition = () =>
        {
            // After layout, the grid's widget is invalidated along with its children.
            this.item_grid.GetComponent<UIWidget>().Invalidate(true);
        };
    }
    #endregion

    #region Item Click

    /// <summary>
    /// item点击事件
    /// </summary>
    private void OnItemClick(HKItemFace _item)
    {
        // Null, empty padding faces and the face already selected are ignored, so the selection,
        // sound and callback change only on a real new pick; the sound plays only when a listener
        // exists.
        if (_item == null || _item.itemData == null)
        {
            return;
        }

        if (this.currItem == _item)
        {
            return;
        }

        this.SelectedItem(_item);

        if (onItemClick != null)
        {
            HKAudio.Play("Sound_UI_Item_Selected", 1f);
            onItemClick(_item);
        }
    }

    /// <summary>
    /// Public so callers can move the selection without firing onItemClick; null hides the sprite,
    /// and reparenting with a reset scale and position centres it on the face.
    /// </summary>
    public void SelectedItem(HKItemFace _item)
    {
        this.currItem = _item;
        if (this.currItem == null)
        {
            this.selected_sp.gameObject.SetActive(false);
            return;
        }

        this.selected_sp.gameObject.SetActive(true);
        this.selected_sp.transform.parent = this.currItem.transform;
        this.selected_sp.transform.localScale = Vector3.one;
        this.selected_sp.transform.localPosition = Vector3.zero;
    }
    #endregion

    /// <summary>
    /// item 点击委托
    /// </summary>
    public delegate void OnItemClickDelegate(HKItemFace _item);

    /// <summary>
    /// 材料item点击回调
    /// </summary>
    public OnItemClickDelegate onItemClick;
}
