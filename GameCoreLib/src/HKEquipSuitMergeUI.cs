using UnityEngine;

/// <summary>
/// The equipment merge panel: the bag of mergeable equipment on one side (bagUI) and the
/// selected piece in mainItem; the merge button merges one of the recipe that the picked material
/// makes, and ExecuteSucceed redraws the bag after the server confirms a merge.
/// </summary>
public class HKEquipSuitMergeUI : HKMergeBaseUI
{
    public UIButton mergeBtn;

    /// <summary>
    /// The recipe of the material picked in the bag.
    /// </summary>
    public table_item_composite currData;

    public HKMaterialsBagUI bagUI;

    /// <summary>
    /// The piece picked in the bag.
    /// </summary>
    public HKItemFace mainItem;

    public ParticleSystem succeedPar;

    void Awake()
    {
        if (bagUI != null)
        {
            bagUI.onItemClick = OnBagItemClick;
        }
        EventDelegate.Add(mergeBtn.onClick, OnMergeClick);
    }

    void OnEnable()
    {
        if (bagUI != null)
        {
            bagUI.SetMaterials();
        }
    }

    void OnBagItemClick(HKItemFace _item)
    {
        currData = null;
        if (_item != null && _item.itemModel != null)
        {
            table_item_model model = _item.itemModel;
            currData = HKItemCompositeManager.GetInstance().GetDataByMaterialId(model.id, model.occupation_limit != -1 ? HKSpriteManager.GetInstance().Hero.Data.occupation : model.occupation_limit);
        }
        if (mainItem == null)
        {
            return;
        }
        if (_item != null && _item.itemModel != null)
        {
            mainItem.SetData(_item.itemModel);
        }
        else
        {
            mainItem.ClearData();
        }
    }

    void OnMergeClick()
    {
        if (currData == null || HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetMergeCountByMergeModel(currData) <= 0)
        {
            return;
        }
        HKRequestManager.getInstance().ReqItemMerge(currData.id, 1);
    }

    public override void ExecuteSucceed()
    {
        if (succeedPar != null)
        {
            succeedPar.gameObject.SetActive(false);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(succeedPar, true, false);
        }
        if (mainItem != null)
        {
            mainItem.ClearData();
        }
        if (bagUI != null)
        {
            bagUI.SetMaterials();
        }
    }
}
