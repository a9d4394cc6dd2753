/*
 * Shows one lucky-lottery entry: the row's icon and its diamond amount colored by the row's grade,
 * or an empty icon and an empty string colored at quality 1 when the row is null.
 */
using UnityEngine;

using CatLib;

using ElnoDex;

public class HKChouJiangItem : MonoBehaviour {

    public UISprite icon;
    public UILabel diamondLabel;

    public table_lottery_lucky model;

    public void SetData(table_lottery_lucky _model) {
        this.model = _model;

        if (this.model == null) {
            HKIconManager.SetImage(icon, HKAtlasDefine.ITEM_ICON_N, string.Empty, false);
            this.diamondLabel.text = HKFontColorDefine.ColoringByQuality(string.Empty , 1);
        } else {
            HKIconManager.SetImage(icon, HKAtlasDefine.ITEM_ICON_N, this.model.icon, false);
            this.diamondLabel.text = HKFontColorDefine.ColoringByQuality(this.model.diamond.ToString(), this.model.grade);
        }
    }
}
