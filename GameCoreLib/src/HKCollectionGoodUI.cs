using UnityEngine;

/// <summary>
/// The label that floats over a collectable good (HKCollectionGoodL); taken from the pool by
/// HKCollectionGoodDataManager.AddCollectionUI and given back by SafeDestory.
/// </summary>
public class HKCollectionGoodUI : MonoBehaviour
{
    private HKCollectionGoodL target;

    public void Init(HKCollectionGoodL _target)
    {
        target = _target;
    }

    public HKCollectionGoodL GetTarget()
    {
        return target;
    }

    /// <summary>
    /// Forgets the good and puts the label back into its pool.
    /// </summary>
    public void SafeDestory()
    {
        target = null;
        HKSingletonMonoBehaviour<HKPoolsManager>.GetInstance().Recover(gameObject);
    }
}
