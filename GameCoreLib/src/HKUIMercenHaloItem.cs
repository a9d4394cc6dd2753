/*
 * Holds a halo bonus as a rate plus a flat amount, and fills one UI row from the halo table entry
 * for a given halo id and level.
 */
using UnityEngine;

public class HKMercenHaloAddProModel
{
    public HKMercensDefine.MercenHaloAddProType type;
    public float addValue1 = 0f;
    public float addValue2 = 0f;

    public HKMercenHaloAddProModel(HKMercensDefine.MercenHaloAddProType _type, float _addValue1, float _addValue2)
    {
        this.type = _type;
        this.addValue1 = _addValue1;
        this.addValue2 = _addValue2;
    }

    /// <summary>
    /// The rate is applied before the flat amount, and either is skipped when it is not positive.
    /// With 100, addValue1 0.1 and addValue2 5, the value becomes 110, then 115.
    /// </summary>
    public float GetValue(float _value)
    {
        if(addValue1>0f)
        {
            _value = (1f + addValue1) *_value;
        }
        if(addValue2>0f)
        {
            _value += addValue2;
        }
        return _value;
    }
}

public class HKUIMercenHaloItem : MonoBehaviour
{
    public UISprite spriteIcon;
    public UILabel labelName;
    public UILabel labeLv;
    public UILabel labelAddNum1;
    public UILabel labelAddNum2;

    public void SetData(int _haloId,int _haloLevel)
    {
        // No null check follows, so an id and level pair missing from the table throws on the next
        // line.
        table_mercen_halo halo = DataBaseManager<HKMercenHaloManager, table_mercen_halo>.GetInstance().GetMercenHaloById(_haloId, _haloLevel);
        labelName.text = halo.halo_name_i18n;
        labeLv.text = string.Format("Lv.{0}", halo.halo_level);

        HKIconManager.SetImage(spriteIcon, HKAtlasDefine.ITEM_ICON_N, halo.icon, false);

        // The first bonus goes through CommonTools.ConvertAddValue while the second prints as
        // stored. An unmapped property type leaves the name blank.
        labelAddNum1.text = string.Format("[{2}]{0} +{1}[-]", 
            HKMercensDefine.GetHaloPropertyNameById(halo.add_pro_type1),
            CommonTools.ConvertAddValue(halo.add_value1),
            HKFontColorDefine.H_1ECD9B );

        labelAddNum2.text = string.Format("[{2}]{0} +{1}[-]", 
            HKMercensDefine.GetHaloPropertyNameById(halo.add_pro_type2), 
            halo.add_value2, 
            HKFontColorDefine.H_1ECD9B);
    }
}
