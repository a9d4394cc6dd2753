/*
 * Fills one shop row from a shop entry: it picks the item for the hero's occupation, then shows
 * its name, an owned-count description and either a price or a lock message. The lock depends on
 * the tower's highest reached floor. The entry, the model and the lock result stay in public
 * fields.
 */
using UnityEngine;

public class HKDarkTowerShopRightItem : MonoBehaviour {

    public UILabel itemname;
    public HKDarkTowerFloorRewardItem item;

    public UILabel price;

    public UILabel Des;

    public GameObject lockGo;
    public UILabel LockDes;

    public table_lianyu_shop myData;

    public table_item_model myItemModel;
    public bool isunLock;

    private int _occ;

    public void SetData(table_lianyu_shop data)
    {
        if (data == null)
        {
            return;
        }
        _occ = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
        myData = data;
        var itemid = 0;
        // The first entry with occ -1 or the hero's occupation wins. If none matches, itemid stays
        // 0 and the model lookup decides what happens next.
        if (myData.Items.Count > 0)
        {
            for (var i = 0; i < myData.Items.Count; i++)
            {
                if (myData.Items[i].occ == -1 || myData.Items[i].occ == _occ)
                {
                    itemid = myData.Items[i].itemId;
                    item.SetData( myData.Items[i],0);
                    break;
                }
            }
        }
        var model = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(itemid);
        if (model == null)
        {
            // A missing model returns early and leaves the labels from any previous call.
            return;
        }

        myItemModel = model;

        itemname.text = string.Format("[{0}]{1}[-]",
            HKItemDefine.GetQualityColorHex(model.grade),
            model.name_i18n);
        if (myData.type == 1)
        {
            Des.text = string.Format(HKI18NDefine.DarkTowerShopCailDes, CommonTools.GetHaveNum(model.id));
        }
        else
        {
            // Type 1 formats the material text with the owned count. Other types also pass
            // hecheng_num.
            Des.text = string.Format(HKI18NDefine.DarkTowerShopEquipDes,CommonTools.GetHaveNum(model.id),myData.hecheng_num);
        }

        // The row is unlocked when floor_limit is at most maxFloor. A limit of 40 with maxFloor 35
        // shows the lock text formatted with 40 instead of the price.
        if (myData.floor_limit <= HKSingletonInst<HKDarkTowerManager>.GetInstance().nowTowerInfo.maxFloor)
        {
            isunLock = true;
        }
        else
        {
            isunLock = false;
        }

        if (isunLock)
        {
            lockGo.SetActive(false);
            LockDes.gameObject.SetActive(false);
            price.gameObject.SetActive(true);
            price.text = myData.price.ToString();
        }
        else
        {
            lockGo.SetActive(true);
            LockDes.gameObject.SetActive(true);
            price.gameObject.SetActive(false);
            LockDes.text = string.Format(HKI18NDefine.DarkTowerCanbuy,myData.floor_limit);
        }
    }
}
