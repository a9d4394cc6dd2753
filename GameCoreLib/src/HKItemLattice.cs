/*
 * Shows the icon of one table item model: Init stores the model and UpdateInfo sets the icon
 * sprite from its icon name, skipping a missing sprite.
 */
using UnityEngine;

public class HKItemLattice : MonoBehaviour{
    public UISprite iconUiSprite;
    public UISprite backuipUiSprite;

    public table_item_model data;

    public void Init(table_item_model _data){
        this.data = _data;
        UpdateInfo();
    }

    public void UpdateInfo() {
        if (null != this.iconUiSprite) {
            HKIconManager.SetImage(this.iconUiSprite, HKAtlasDefine.ITEM_ICON_N, this.data.icon);
        }
    }
}
