using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The merge panel shared by every merge tab except equipment: SetStyle picks the recipe family
/// (gems, runes, star-up, shenlian, chips...), the panel shows the selected recipe's target and
/// materials, and ExecuteSucceed redraws it after the server confirms a merge. The grade tabs and
/// recipe list (tabUI) pick the recipe; the merge button merges one of it, the all button merges
/// every recipe of the family as often as the bag allows.
/// </summary>
public class HKGemMergeUI : HKMergeBaseUI
{
    public HKMaterialMergeTabUI tabUI;

    public UIButton mergeBtn;

    public UIButton mergeAllBtn;

    /// <summary>
    /// Result of the selected recipe.
    /// </summary>
    public HKItemFace targetItem;

    /// <summary>
    /// Materials of the selected recipe, one face each; spare faces are hidden.
    /// </summary>
    public List<HKItemFace> materialItems = new List<HKItemFace>();

    public ParticleSystem succeedPar;

    /// <summary>
    /// The recipe family shown.
    /// </summary>
    public HKCustomDefine.道具合成 style;

    /// <summary>
    /// The family's recipes, grouped as the composite manager groups them.
    /// </summary>
    public Dictionary<int, List<table_item_composite>> mergeData = new Dictionary<int, List<table_item_composite>>();

    /// <summary>
    /// The selected recipe.
    /// </summary>
    public table_item_composite currData;

    void Awake()
    {
        if (tabUI != null)
        {
            tabUI.OnMaterialItemClick = (_model, _grade, _showEffect) =>
            {
                SetData(_model);
            };
        }
        EventDelegate.Add(mergeBtn.onClick, OnMergeClick);
        EventDelegate.Add(mergeAllBtn.onClick, OnMergeAllClick);
    }

    public void SetStyle(HKCustomDefine.道具合成 _style)
    {
        if (style != _style)
        {
            currData = null;
        }
        style = _style;
        HKItemCompositeManager manager = DataBaseManager<HKItemCompositeManager, table_item_composite>.GetInstance();
        switch (_style)
        {
            case HKCustomDefine.道具合成.宝石合成:
                mergeData = manager.GetGemMergeData();
                break;
            case HKCustomDefine.道具合成.符文合成:
                mergeData = manager.GetRuneMergeData();
                break;
            default:
                mergeData = manager.GetNormorMergeData(_style);
                break;
        }
        if (currData == null && mergeData != null)
        {
            foreach (var pair in mergeData)
            {
                if (pair.Value != null && pair.Value.Count > 0)
                {
                    currData = pair.Value[0];
                    break;
                }
            }
        }
        SetData(currData);
        if (tabUI != null)
        {
            tabUI.InstallGradeList(_style);
        }
    }

    /// <summary>
    /// Merges one of the selected recipe when the bag holds its materials; the fragment families
    /// merge through the chip request.
    /// </summary>
    void OnMergeClick()
    {
        if (currData == null || HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetMergeCountByMergeModel(currData) <= 0)
        {
            return;
        }
        if (style == HKCustomDefine.道具合成.佣兵碎片合成 || style == HKCustomDefine.道具合成.坐骑碎片合成 || style == HKCustomDefine.道具合成.翅膀碎片合成)
        {
            HKRequestManager.getInstance().ReqChipMerge(currData.id, 1);
        }
        else
        {
            HKRequestManager.getInstance().ReqItemMerge(currData.id, 1);
        }
    }

    /// <summary>
    /// Asks for every recipe of every grade of the family that the bag can make, each as often as
    /// it can.
    /// </summary>
    void OnMergeAllClick()
    {
        Dictionary<int, int> counts = new Dictionary<int, int>();
        foreach (var pair in mergeData)
        {
            for (int i = 0; i < pair.Value.Count; i++)
            {
                int count = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetMergeCountByMergeModel(pair.Value[i]);
                if (count > 0)
                {
                    counts[pair.Value[i].id] = count;
                }
            }
        }
        if (counts.Count > 0)
        {
            HKRequestManager.getInstance().ReqItemMerge_All_Grade(counts);
        }
    }

    /// <summary>
    /// Shows _data's target and materials.
    /// </summary>
    public void SetData(table_item_composite _data)
    {
        currData = _data;
        if (targetItem != null)
        {
            if (_data != null)
            {
                targetItem.SetData(_data.target_item_id, 1);
            }
            else
            {
                targetItem.ClearData();
            }
        }
        List<KeyValuePair<int, int>> materials = _data != null ? _data.materials : null;
        for (int i = 0; i < materialItems.Count; i++)
        {
            bool show = materials != null && i < materials.Count;
            materialItems[i].gameObject.SetActive(show);
            if (show)
            {
                materialItems[i].SetData(materials[i].Key, materials[i].Value);
            }
        }
    }

    /// <summary>
    /// A merge of this family went through: the effect plays and the owned counts are redrawn.
    /// </summary>
    public override void ExecuteSucceed()
    {
        if (succeedPar != null)
        {
            succeedPar.gameObject.SetActive(false);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(succeedPar, true, false);
        }
        SetStyle(style);
    }
}
