using UnityEngine;

/// <summary>
/// The overhead label of a capturable flag (HKTakeFlag): shows the collection progress while the
/// hero collects the flag. Taken from the pool by HKTakeFlagDataManager.AddFlagUI and given back
/// by SafeDestory.
/// </summary>
public class HKTakeFlagUI : MonoBehaviour
{
    public GameObject collectionRoot;  //拾取进度
    public UISlider collectionSlider;
    /// <summary>
    /// Seconds a collection takes to fill the bar.
    /// </summary>
    public float collectionTime = 3f;

    private HKTakeFlag flag;
    private bool isCollecting = false;
    private float collectedTime = 0f;

    public HKTakeFlag Flag
    {
        get { return flag; }
    }

    public bool IsCollecting
    {
        get { return isCollecting; }
    }

    public void Init(HKTakeFlag _flag)
    {
        flag = _flag;
        CollectionStop();
    }

    /// <summary>
    /// 开始拾取: shows the bar and fills it from empty.
    /// </summary>
    public void StartCollection()
    {
        isCollecting = true;
        collectedTime = 0f;
        if (collectionRoot != null)
        {
            collectionRoot.SetActive(true);
        }
        SetProgress(0f);
    }

    /// <summary>
    /// 停止拾取: hides and empties the bar.
    /// </summary>
    public void CollectionStop()
    {
        isCollecting = false;
        collectedTime = 0f;
        SetProgress(0f);
        if (collectionRoot != null)
        {
            collectionRoot.SetActive(false);
        }
    }

    private void Update()
    {
        if (!isCollecting)
        {
            return;
        }
        collectedTime += Time.deltaTime;
        SetProgress(collectionTime > 0f ? Mathf.Clamp01(collectedTime / collectionTime) : 1f);
    }

    private void SetProgress(float _value)
    {
        if (collectionSlider != null)
        {
            collectionSlider.value = _value;
        }
    }

    /// <summary>
    /// Stops any collection, forgets the flag and returns the label to the pool.
    /// </summary>
    public void SafeDestory()
    {
        CollectionStop();
        flag = null;
        HKSingletonMonoBehaviour<HKPoolsManager>.GetInstance().Recover(gameObject);
    }
}
