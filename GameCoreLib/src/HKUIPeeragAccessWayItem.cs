/*
 * A row in the rank screen's list of reachable modules: it shows a module's name and count, and a
 * click on its button asks the module-open manager to jump to the stored module id.
 */
using UnityEngine;


/// <summary>
/// 军衔可访问模块信息
/// </summary>
public class HKUIPeeragAccessWayItem : MonoBehaviour
{
    public UILabel wayName;
    public UILabel wayTimes;
    public UIButton accessBtn;
    public HKUIParticleComponent goFx;
    private int modelId;


    void Start()
    {
        EventDelegate.Add(accessBtn.onClick, EventClick_Jump);
    }

    public void SetData(int _modelId, string _name, int _times)
    {
        modelId = _modelId;
        wayName.text = _name;
        wayTimes.text = _times.ToString();
        goFx.ShowEffect("FX/UI/FX_UI_COM_jiangtou", true);
    }

    void EventClick_Jump()
    {
        // Acts only when the click came from this row's own button.
        if (UIButton.current == accessBtn)
        {
            HKSingletonMonoBehaviour<HKModulesOpenWindowManager>.GetInstance().JumpToModulesById(modelId);
            return;
        }

    }
}
