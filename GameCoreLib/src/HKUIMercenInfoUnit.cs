/*
 * Fills one row with icon, name, level, power value and grade icon for the entry that
 * HKMercenNetData returns for an id.
 */
using UnityEngine;

public class HKUIMercenInfoUnit : MonoBehaviour
{
    private int MercenId;

    public UISprite Icon;
    public UISprite QualityBackground;
    public UISprite QualityIcon;
    public UILabel Name;
    public UILabel LV;
    public UILabel Gs;

    public void SetData(int _id)
    {
        // When the id equals MercenId, the object is only activated and none of its fields are
        // reloaded.
        if (_id == MercenId)
        {
            this.gameObject.SetActive(true);
            return;
        }
        HKMercenBaseData mercenBaseData = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenBaseDataById(_id);
        // When the lookup fails, an error is logged and every field keeps whatever it showed
        // before.
        if (mercenBaseData == null)
        {
            HKDebug.Error("没有找到佣兵数据，id：" + _id, "HKDEBUG");
            return;
        }

        Icon.spriteName = mercenBaseData.model.icon;
        Name.text = mercenBaseData.model.m_name_i18n;
        LV.text = mercenBaseData.level.ToString();
        Gs.text = mercenBaseData.PowerValue.ToString();
        QualityIcon.spriteName = HKItemDefine.GetMercenGradeIcon((byte)mercenBaseData.model.grade);
    }
}
