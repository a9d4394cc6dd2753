/*
 * Shows or hides a progress overlay under this object, drawn above the depth of widgetDepth. The
 * overlay prefab is loaded and instantiated on the first show and reused afterwards.
 */
using UnityEngine;

public class HKEffectProgress : MonoBehaviour
{
    public HKUIWindowBase parentWin;
    public UIWidget widgetDepth;
    GameObject tempItemObj;
    private void OnEnable()
    {
    }

    public HKEffectProgress SetActive(bool _show)
    {
        if (_show)
        {
            Show();
        }
        else
        {
            Recover();
        }
        gameObject.SetActive(_show);
        return this;
    }

    void Show()
    {
        if (null == tempItemObj)
        {
            // Runs only while tempItemObj is null, so each component keeps and reuses one instance
            // across shows.
            tempItemObj = HKResLoad.GetInstance().Load("EffectProgressUI", false, AssetBundleType.Prefab, "HKAsset/EffectProgressUI/", false) as GameObject;
            tempItemObj = Instantiate(tempItemObj);
        }
        tempItemObj.transform.parent = transform;
        tempItemObj.transform.localPosition = Vector3.zero;
        tempItemObj.transform.localScale = Vector3.one;
        tempItemObj.transform.localEulerAngles = Vector3.zero;
        tempItemObj.gameObject.SetActive(true);
        // Overlay parts sit above the reference widget, e.g. depth 10 gives SetData(11) and part
        // depths 12, 13 and 14.
        tempItemObj.GetComponent<HKEffectProgressUI>().SetData(widgetDepth.depth + 1);
    }

    private void OnDisable()
    {
    }

    void Recover()
    {
    }
}
