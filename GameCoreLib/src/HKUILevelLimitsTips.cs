/*
 * A popup that explains a ShiLian model's level range when the hero's level is outside it. SetData
 * first shows the object. When the level is below open_level or above max_level, it fills the name
 * and range text; otherwise it hides itself again through OnCloseClick. Clicking closeObj also
 * hides it.
 */
using UnityEngine;

public class HKUILevelLimitsTips : MonoBehaviour
{
    public GameObject closeObj;

    public UILabel labelLevelLimitsName;
    public UILabel labelLevelLimitsDesc;

    // Use this for initialization
    void Start()
    {
        UIEventListener.Get(closeObj).onClick += OnCloseClick;
    }

    void OnCloseClick(GameObject go)
    {
        this.gameObject.SetActive(false);
    }

    public void SetData(table_shilian_model currModel)
    {
        this.gameObject.SetActive(true);
        int level = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level;
        int i = HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().Data.HasEnterTimes;

        if (level < currModel.open_level || level > currModel.max_level)
        {
            this.labelLevelLimitsName.text = string.Format("{0} mode", currModel.shilian_name_i18n);
            // A max_level of 200 gets open-ended wording. For example, open_level 60 with
            // max_level 200 reads "60 and above", while 60 with 80 reads as a range.
            if(currModel.max_level == 200)
            {
                this.labelLevelLimitsDesc.text = string.Format("[7eadb8]Limited for players of Lv. [c7e8ef]{0} and above[-]", currModel.open_level);
            }
            else
            {
                this.labelLevelLimitsDesc.text = string.Format("[7eadb8]Limited for players of Lv. [c7e8ef]{0}[-] - Lv. [c7e8ef]{1}[-]", currModel.open_level, currModel.max_level);
            }
        }
        else
        {
            OnCloseClick(null);
        }
    }
}
