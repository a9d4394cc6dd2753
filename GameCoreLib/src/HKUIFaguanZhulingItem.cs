/*
 * Shows one entry's name and level, icon, exp bar, and a property pair taken from
 * HKZhulingDataManager's string.
 */
using UnityEngine;

public class HKUIFaguanZhulingItem : MonoBehaviour {
    public UILabel nameLevelLabel;
    public UISprite icon;
    public UILabel expValues;
    public UISlider expProgress;
    public UILabel proNameLabel;
    public UILabel proValueLabel;


    public table_beretta_zhuling_model Data;
    /// <summary>
    /// Null input is ignored, and the previous Data and labels are kept.
    /// </summary>
    public void SetData(table_beretta_zhuling_model _data)
    {
        if (_data == null)
        {
            return;
        }
        Data = _data;
        nameLevelLabel.text=string.Format("{0} Lv.{1}", Data.name_i18n, Data.level);
        HKIconManager.SetImage(icon, HKAtlasDefine.ITEM_ICON_N, Data.icon);
        expValues.text=string.Format("{0}/{1}",Data.CurrExp,Data.exp );
        expProgress.value = Data.CurrExp * 1f / Data.exp;
        string _proName = HKSingletonMonoBehaviour<HKZhulingDataManager>.GetInstance().GetProValuesStr(Data);
        // The string must split on '_' into exactly a name and a value; otherwise both labels keep
        // their old text.
        string[] _tempArray = _proName.Split('_');
        if (_tempArray.Length == 2)
        {
            proNameLabel.text = _tempArray[0];
            proValueLabel.text = _tempArray[1];
        }

        // An exp of zero marks the top level, so the ratio above is replaced by a full bar and the
        // exp text by a max-level label.
        if (Data.exp == 0)
        {
            expValues.text = "[D53448]Max level[-]";
            expProgress.value = 1f;
        }
        
    }

}
