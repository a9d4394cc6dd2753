using UnityEngine;

/// <summary>
/// The equipment merge panel: the bag of mergeable equipment on one side (bagUI) and the
/// selected piece in mainItem; ExecuteSucceed redraws the bag after the server confirms a merge.
/// </summary>
public class HKEquipSuitMergeUI : MonoBehaviour
{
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

    public void ExecuteSucceed()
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
