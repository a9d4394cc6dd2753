/*
 * Shows a guide popup whose label text comes from guide table entry 12; clicking the close object
 * hides the popup and then calls SetGuideBehavior on the ruins data manager.
 */
using UnityEngine;

public class HKUIRuinsGuideOpenTip : MonoBehaviour
{
    public UILabel labelGuide;
    public GameObject guideCloseObj;

    private void Awake()
    {
        UIEventListener.Get(guideCloseObj).onClick += this.OnGuideObjClose;
    }

    private void OnGuideObjClose(GameObject _obj)
    {
        this.Close();
        HKSingletonMonoBehaviour<HKRuinsDataManager>.GetInstance().SetGuideBehavior();
    }

    public void Open()
    {
        base.gameObject.SetActive(true);
        this.labelGuide.text = DataBaseManager<hkCbdgGuideDataManager, table_cbdg_guide_data>.GetInstance().GetDataById(12).content_i18n;
    }

    public void Close()
    {
        base.gameObject.SetActive(false);
    }
}
