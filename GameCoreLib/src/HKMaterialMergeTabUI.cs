/*
 * Builds and drives the merge panel's left side. InstallGradeList fetches the grade-keyed recipe
 * table for a style and shows one of two layouts: the gem container, with a tab per grade and a
 * recipe list for the picked grade, or the normal container, with one recipe list for the first
 * grade. Tab clicks refill the recipe list, and recipe clicks move the selection sprite and pass
 * the recipe and current grade to OnMaterialItemClick. Tab and item faces are pooled: each install
 * reuses existing instances by index, creates only the extra ones and hides the surplus.
 * CheckTabTip and CheckItemTip recount mergeable totals against the faces currently active.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class HKMaterialMergeTabUI : MonoBehaviour
{
    /// <summary>
    /// Chooses which branch InstallGradeList takes and which counting rule CheckTabTip and
    /// SetItemMergeCount use; it is overwritten on every install.
    /// </summary>
    public HKCustomDefine.道具合成 uiStyle = HKCustomDefine.道具合成.宝石合成;

    /// <summary>
    /// After an install only one of the two containers is active, and OnSubItemClick, CheckTabTip
    /// and CheckItemTip test activeInHierarchy on them to know which layout is showing.
    /// </summary>
    public GameObject gemContainer;
    public GameObject normalContainer;

    #region
    // (Level, table_item_composite)
    public GameObject gradePrefab;
    public UIGrid grade_grid;
    public UIProgressBar grade_progressBar;
    public UISprite tabSelectedSp;
    /// <summary>
    /// Pool of grade tabs, grown on demand and never shrunk; index i holds the tab for the i-th key
    /// of gradeData, and entries past the key count are hidden.
    /// </summary>
    private List<HKMergeGradeTab> gradeTabList;

    public GameObject itemPrefab;
    public UIGrid item_grid;
    public UIProgressBar item_progressBar;
    public UISprite itemSelectedSp;
    /// <summary>
    /// Pool of recipe faces for the gem layout, reused by index the same way as gradeTabList.
    /// </summary>
    private List<HKItemFace> itemList;

    public GameObject normal_itemPrefab;
    public UIGrid normal_item_grid;
    public UIProgressBar normal_item_progressBar;
    public UISprite normal_itemSelectedSp;
    /// <summary>
    /// Separate pool for the normal layout, so the two grids keep their own instances.
    /// </summary>
    private List<HKItemFace> normal_itemList;
    #endregion

    private HKMergeGradeTab currTab;
    /// <summary>
    /// Grade whose recipes are listed; it is passed to OnMaterialItemClick with each selection.
    /// </summary>
    private int curr_grade;
    public HKItemFace currItem;

    /// <summary>
    /// Recipe rows keyed by grade, replaced on each install; gradeNames holds optional tab captions
    /// for some of those grades.
    /// </summary>
    private Dictionary<int, List<table_item_composite>> gradeData;
    private Dictionary<int, string> gradeNames;

    /// <summary>
    /// Hides the three prefabs, which serve only as templates to clone, and both containers until
    /// an install picks one.
    /// </summary>
    void Awake()
    {
        gradePrefab.SetActive(false);
        itemPrefab.SetActive(false);
        normal_itemPrefab.SetActive(false);
        normalContainer.SetActive(false);
        gemContainer.SetActive(false);
    }

    /// <summary>
    /// 初始化分级页签
    /// </summary>
    public void InstallGradeList(HKCustomDefine.道具合成 _uiStyle)
    {
        // Cleared so that the forced click on the first tab during install is not swallowed by
        // OnGradeTabClick's same-tab check when that tab was already selected.
        currTab = null;
        uiStyle = _uiStyle;
        if (gradeTabList == null)
        {
            gradeTabList = new List<HKMergeGradeTab>();
        }
        //缓存数据
        this.gradeData = HKItemCompositeManager.GetInstance().GetMergeModelsByType(uiStyle, out this.gradeNames);
        // Styles not listed here leave the containers as they were, with the new data cached but
        // not shown.
        switch (uiStyle)
        {
            case HKCustomDefine.道具合成.宝石合成:
                InstallGemGridList();
                break;
            case HKCustomDefine.道具合成.符文合成:
                InstallGemGridList();
                break;
            case HKCustomDefine.道具合成.佣兵碎片合成:
            case HKCustomDefine.道具合成.坐骑碎片合成:
            case HKCustomDefine.道具合成.翅膀碎片合成:
                InstallGemGridList();
                break;

            case HKCustomDefine.道具合成.升星合成:
            case HKCustomDefine.道具合成.神炼合成:
                InstallNormalGridList();
                break;
            default:
                break;
        }
    }

    private void InstallGemGridList()
    {
        normalContainer.SetActive(false);
        gemContainer.SetActive(true);

        // Tabs follow the dictionary's enumeration order of grades; a grade missing from
        // gradeNames gets the default caption from SetData(level).
        List<int> gradeArr = this.gradeData.Keys.ToList();
        for (int i = 0; i < gradeArr.Count; i++)
        {
            int level = gradeArr[i];
            List<table_item_composite> dataList = this.gradeData[level];

            HKMergeGradeTab gradeTab;
            if (i < this.gradeTabList.Count)
            {
                gradeTab = this.gradeTabList[i];
            }
            else
            {
                GameObject go = Instantiate(this.gradePrefab) as GameObject;
                go.transform.parent = this.grade_grid.transform;
                go.transform.localScale = Vector3.one;

                gradeTab = go.GetComponent<HKMergeGradeTab>();
                this.gradeTabList.Add(gradeTab);
            }
            gradeTab.gameObject.SetActive(true);
            // The handler is reassigned on every reuse, so a recycled tab always calls back into
            // this instance.
            gradeTab.onTabClick = this.OnGradeTabClick;
            // 设置数据
            if (gradeNames.ContainsKey(level))
            {
                gradeTab.SetData(level, gradeNames[level]);
            }
            else
            {
                gradeTab.SetData(level);
            }
        }
        // Selects the first tab, which fills the recipe list; gradeData is expected to hold at
        // least one grade, since the tab is indexed directly.
        OnGradeTabClick(this.gradeTabList[0]);

        // 如果使用的 Grade.Count 小于 gradeTabList.Count
        if (this.gradeTabList.Count > gradeArr.Count)
        {
            for (int j = gradeArr.Count; j < this.gradeTabList.Count; j++)
            {
                this.gradeTabList[j].gameObject.SetActive(false);
            }
        }
        this.grade_grid.repositionNow = true;
        // Resets the bar to 0 once the grid has finished laying out.
        this.grade_grid.onReposition = () =>
        {
            this.grade_progressBar.value = 0f;
        };
    }

    private void InstallNormalGridList()
    {
        normalContainer.SetActive(true);
        gemContainer.SetActive(false);

        List<int> gradeArr = this.gradeData.Keys.ToList();
        // The normal layout lists only the first grade's recipes; the other keys of gradeData are
        // not shown.
        curr_grade = gradeArr[0];
        InstallNormalItemList(gradeData[curr_grade]);
    }


    /// <summary>
    /// Fills the normal-layout pool with one face per recipe showing its target item, then selects
    /// the first face.
    /// </summary>
    public void InstallNormalItemList(List<table_item_composite> _dataList)
    {
        this.currItem = null;
        if (this.normal_itemList == null)
        {
            this.normal_itemList = new List<HKItemFace>();
        }

        for (int i = 0; i < _dataList.Count; i++)
        {
            var data = _dataList[i];
            HKItemFace itemFace;
            if (i < this.normal_itemList.Count)
            {
                itemFace = this.normal_itemList[i];
            }
            else
            {
                GameObject go = Instantiate(this.normal_itemPrefab) as GameObject;
                go.transform.parent = this.normal_item_grid.transform;
                go.transform.localScale = Vector3.one;

                itemFace = go.GetComponent<HKItemFace>();
                this.normal_itemList.Add(itemFace);
            }
            itemFace.gameObject.SetActive(true);
            itemFace.onItemClick = this.OnSubItemClick;
            itemFace.customData = data;
            itemFace.SetData(data.target_item_id, HKItemDefine.装备部位.无);
            // Shows the mergeable count on the face and marks it when the count is above zero.
            SetItemMergeCount(itemFace);
        }
        // 如果使用的 Grade.Count 小于 gradeList.Count
        if (this.currItem == null)
        {
            OnSubItemClick(this.normal_itemList[0]);
        }
        if (this.normal_itemList.Count > _dataList.Count)
        {
            for (int j = _dataList.Count; j < this.normal_itemList.Count; j++)
            {
                this.normal_itemList[j].gameObject.SetActive(false);
            }
        }
        this.normal_item_grid.repositionNow = true;
        // The bar is reset both now and again after the reposition, so it reads 0 before and after
        // layout.
        this.normal_item_progressBar.value = 0f;
        this.normal_item_grid.onReposition = () =>
        {
            this.normal_item_progressBar.value = 0f;
        };
    }

    /// <summary>
    /// Gem-layout counterpart of InstallNormalItemList, differing only in which item id a face
    /// shows.
    /// </summary>
    public void InstallItemList(List<table_item_composite> _dataList)
    {
        this.currItem = null;
        if (this.itemList == null)
        {
            this.itemList = new List<HKItemFace>();
        }

        for (int i = 0; i < _dataList.Count; i++)
        {
            var data = _dataList[i];
            HKItemFace itemFace;
            if (i < this.itemList.Count)
            {
                itemFace = this.itemList[i];
            }
            else
            {
                GameObject go = Instantiate(this.itemPrefab) as GameObject;
                go.transform.parent = this.item_grid.transform;
                go.transform.localScale = Vector3.one;

                itemFace = go.GetComponent<HKItemFace>();
                this.itemList.Add(itemFace);
            }
            itemFace.gameObject.SetActive(true);
            itemFace.onItemClick = this.OnSubItemClick;
            itemFace.customData = data;
            // For the three fragment styles the face shows the key of the recipe's first material
            // instead of its target item id.
            if (uiStyle == HKCustomDefine.道具合成.佣兵碎片合成 || uiStyle == HKCustomDefine.道具合成.翅膀碎片合成 || uiStyle == HKCustomDefine.道具合成.坐骑碎片合成)
            {
                itemFace.SetData(data.materials[0].Key, HKItemDefine.装备部位.无);
            }
            else
            {
                itemFace.SetData(data.target_item_id, HKItemDefine.装备部位.无);
            }
            SetItemMergeCount(itemFace);
        }
        // 如果使用的 Grade.Count 小于 gradeList.Count
        if (this.currItem == null)
        {
            OnSubItemClick(this.itemList[0]);
        }
        if (this.itemList.Count > _dataList.Count)
        {
            for (int j = _dataList.Count; j < this.itemList.Count; j++)
            {
                this.itemList[j].gameObject.SetActive(false);
            }
        }
        this.item_grid.repositionNow = true;
        this.item_progressBar.value = 0f;
        this.item_grid.onReposition = () =>
        {
            this.item_progressBar.value = 0f;
        };
    }

    /// <summary>
    /// 宝石 —— Gem
    /// </summary>
    /// <param name="_tab">T.</param>
    private void OnGradeTabClick(HKMergeGradeTab _tab)
    {
        // Ignores a click on the tab already selected, so the recipe list is not rebuilt and the
        // item selection is kept.
        if (this.currTab == _tab)
        {
            return;
        }
        this.currTab = _tab;
        this.curr_grade = this.currTab.grade;
        // Reparenting the selection sprite under the tab and zeroing its local position centres it
        // on that tab.
        this.tabSelectedSp.transform.parent = this.currTab.transform;
        this.tabSelectedSp.transform.localPosition = Vector3.zero;

        // Rebuilding the list also selects its first recipe, which fires OnMaterialItemClick with
        // the new grade.
        InstallItemList(gradeData[_tab.grade]);
    }


    /// <summary>
    /// item 按钮点击事件
    /// </summary>
    /// <param name="_item">T.</param>
    public void OnSubItemClick(HKItemFace _item)
    {
        this.currItem = _item;
        // Moves the matching selection sprite under the clicked face: centred in the gem layout,
        // offset 60 units to the right in the normal layout.
        if (gemContainer.activeInHierarchy)
        {
            this.itemSelectedSp.transform.parent = this.currItem.transform;
            this.itemSelectedSp.transform.localPosition = Vector3.zero;
        }

        if (normalContainer.activeInHierarchy)
        {
            this.normal_itemSelectedSp.transform.parent = this.currItem.transform;
            this.normal_itemSelectedSp.transform.localPosition = new Vector3(60f, 0f, 0f);
        }

        // customData holds the table_item_composite stored by the list installers; this class
        // always passes false as the third callback argument.
        table_item_composite model = (table_item_composite)_item.customData;
        if (OnMaterialItemClick != null)
        {
            OnMaterialItemClick(model, curr_grade, false);
        }
    }

    /// <summary>
    /// 检查页签合成Tips
    /// </summary>
    public void CheckTabTip()
    {
        if (gemContainer.activeInHierarchy)
        {
            for (int i = 0; i < this.gradeTabList.Count; i++)
            {
                if (this.gradeTabList[i].gameObject.activeInHierarchy)
                {
                    // Counts use the gem check in the 宝石合成 style and the rune check in every other
                    // style that reaches the gem layout.
                    int count = uiStyle == HKCustomDefine.道具合成.宝石合成 ? HKRoleItemManager.GetInstance().CheckMergeGemTipByGrade(this.gradeTabList[i].grade, this.gradeData[this.gradeTabList[i].grade]) : HKRoleItemManager.GetInstance().CheckMergeRuneTipByGrade(this.gradeTabList[i].grade, this.gradeData[this.gradeTabList[i].grade]);
                    // Grade 1 never shows its number: a count of 0 hides the label and any other
                    // count passes -1, which shows an empty label; e.g. grade 1 with 4 gives -1,
                    // while grade 2 with 4 shows 4.
                    this.gradeTabList[i].ShowTip(this.gradeTabList[i].grade == 1 ? (count == 0 ? 0 : -1) : count);
                }
            }
        }
    }

    /// <summary>
    /// 检查Item合成Tips
    /// </summary>
    public int CheckItemTip()
    {
        // Sums the counts of the visible faces in whichever layout is active, refreshing each
        // face's number and mark along the way.
        int allCount = 0;
        if (gemContainer.activeInHierarchy)
        {
            for (int i = 0; i < this.itemList.Count; i++)
            {
                if (this.itemList[i].gameObject.activeInHierarchy)
                {
                    allCount += SetItemMergeCount(this.itemList[i]);
                }
            }
        }

        if (normalContainer.activeInHierarchy)
        {
            for (int i = 0; i < this.normal_itemList.Count; i++)
            {
                if (this.normal_itemList[i].gameObject.activeInHierarchy)
                {
                    allCount += SetItemMergeCount(this.normal_itemList[i]);
                }
            }
        }

        return allCount;
    }

    private int SetItemMergeCount(HKItemFace _item)
    {
        // The count comes from the role item manager for the face's item and the current style; it
        // is shown as text, with itemCount > 0 passed as the state for both the number and the
        // mark.
        int itemCount = HKRoleItemManager.GetInstance().GetMergeCountByTargetModelId(_item.itemModel.id, uiStyle);
        _item.SetItemNumState(itemCount + string.Empty, itemCount > 0);
        _item.SetMarkState(itemCount > 0);
        return itemCount;
    }

    #region Delegate
    /// <summary>
    /// The listener receives the selected recipe, the grade it belongs to and an effect flag.
    /// </summary>
    public delegate void OnMaterialItemClickDelegate(table_item_composite _model, int _grade, bool _showEffet);
    /// <summary>
    /// 道具选择回调
    /// </summary>
    public OnMaterialItemClickDelegate OnMaterialItemClick;
    #endregion

}
