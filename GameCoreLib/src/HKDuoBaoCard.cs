/*
 * Displays one activity lottery card. Awake moves the card to the inspector-set pos. SetData shows
 * the flag when is_point is 1 and puts only the first item parsed from item_id into the face,
 * clearing the face for a null row or an empty list.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKDuoBaoCard : MonoBehaviour {

    public GameObject flagGo;
    public Vector2 pos;
    public HKItemFace goodsItem;

    public table_lottery_activity model;

    void Awake() {
        this.transform.localPosition = new Vector3(pos.x, pos.y, 0);
    }

    public void SetData(table_lottery_activity _model) {
        this.model = _model;
        if (_model == null) {
            this.goodsItem.ClearData();
            this.flagGo.SetActive(false);
        } else {
            this.flagGo.SetActive(_model.is_point == 1);
            List<HKItemDataL> list = CommonTools.ParseItemConfig_ItemData(model.item_id);
            if (list.Count > 0)
            { 
                this.goodsItem.SetData(list[0] , HKItemDefine.装备部位.无);
            }
            else
            {
                this.goodsItem.ClearData();
            }
        }
    }
}
