/*
 * Base for merge panels: Init records the owning window only on its first call, guarded by isInit,
 * and the three hooks do nothing unless a subclass overrides them.
 */
using UnityEngine;

public class HKMergeBaseUI : MonoBehaviour
{
    public HKItemMergeWindow baseParent;

    public bool isInit = false;

    public virtual void Init(HKItemMergeWindow _baseParent)
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        this.baseParent = _baseParent;
    }

    public virtual void ExecuteSucceed()
    {
    }

    public virtual void CheckAllTips()
    {

    }

    public virtual void RefreshCurrItem()
    {

    }
}
