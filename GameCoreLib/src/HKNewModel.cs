/*
 * Shows or hides this object and a child window built from the "NewModelWindow" prefab under
 * "HKUI/Prefab/NewModel/". The first Show loads and instantiates the prefab, and later calls reuse
 * that same instance. Each Show re-parents the instance under this transform, resets its local
 * transform, activates it and passes it a depth one above widgetDepth. Recover only deactivates
 * the instance, so it stays in place for the next Show.
 */
using UnityEngine;
using System;
public class HKNewModel : UnityEngine.MonoBehaviour
{
    public HKUIWindowBase parentWin;
    public UIWidget widgetDepth;
    private UnityEngine.GameObject tempItemObj;
    public HKNewModel()
    {
    }
    public HKNewModel SetActive(bool _show)
    {
        if(_show != false)
        {
                this.Show();
        }
        else
        {
                this.Recover();
        }
        
        // Runs after Show or Recover, so the child is set up before this object changes state.
        // Returning this lets callers chain calls.
        this.gameObject.SetActive(_show);
        return this;
    }
    private void Show()
    {
        if(null == this.tempItemObj)
        {
                this.tempItemObj = HKResLoad.GetInstance().Load("NewModelWindow", false, AssetBundleType.Prefab, "HKUI/Prefab/NewModel/", false) as UnityEngine.GameObject;
            // The field now holds the instance, not the loaded asset, so later Shows skip loading
            // and reuse it.
            this.tempItemObj = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(original:  this.tempItemObj);
        }
        
        this.tempItemObj.transform.parent = this.transform;
        this.tempItemObj.transform.localPosition = UnityEngine.Vector3.zero;
        this.tempItemObj.transform.localScale = UnityEngine.Vector3.one;
        this.tempItemObj.transform.localEulerAngles = UnityEngine.Vector3.zero;
        this.tempItemObj.SetActive(value:  true);
        // HKUINewModelWindow adds one more level. For example, widgetDepth.depth 10 passes 11, and
        // its sprite ends at 12.
        this.tempItemObj.GetComponent<HKUINewModelWindow>().SetData(this.widgetDepth.depth + 1);
    }
    private void OnDisable()
    {
    }
    private void Recover()
    {
        if(this.tempItemObj == null)
        {
                return;
        }
        
        this.tempItemObj.SetActive(value:  false);
    }

}
