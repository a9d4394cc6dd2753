/*
 * Fills one reward slot from a RewardItem. It looks up the item's table row by id and sets the
 * count label, the name, the icon, the quality frame and a quality effect placed under the icon's
 * parent. To load the icon it tries the item atlas first and, if that fails, the mercenary atlas.
 * SetData also recentres and rescales two named effects and hides RedGo. SetVipData lets the
 * caller supply another effect name, which is drawn one depth below the icon. If the id is not in
 * the table, both methods log an error and stop after updating the labels.
 */
using UnityEngine;

public class HKDarkTowerFloorRewardItem : MonoBehaviour
{
    public UILabel num_label;
    public UISprite icon;
    public UISprite qulity;
    public UILabel _name;

    public UISprite bottomMaskSp;

    public RewardItem rewardItem;

    public GameObject RedGo;

    public void SetData(RewardItem _item, int _showEffectSize = 0)
    {
        rewardItem = _item;

        table_item_model itemData = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(rewardItem.itemId);

        if (num_label != null)
        {
            // A count of 1 shows an empty label and a count of 5 shows "5".
            num_label.text = rewardItem.num == 1 ? string.Empty : rewardItem.num.ToString();
        }

        if (_name != null && itemData != null)
        {
            _name.text = itemData.icon_name_i18n;
        }

        // Returning here leaves the icon, quality frame and effect in whatever state an earlier
        // call gave them.
        if (itemData == null)
        {
            Debug.LogError("rewardItem.itemId:" + rewardItem.itemId);
            return;
        }

        if (icon != null)
        {
            // An item with no icon name hides the icon sprite.
            if (string.IsNullOrEmpty(itemData.icon))
            {
                icon.SetActive(false);
            }
            else
            {
                bool result = HKIconManager.SetImage(this.icon, HKAtlasDefine.ITEM_ICON_N, itemData.icon, false);
                // If SetImage reports failure with the item atlas, the same sprite name is tried
                // in the mercenary atlas.
                if (!result)
                {
                    HKIconManager.SetImage(this.icon, HKAtlasDefine.MERCEN_ICON_N, itemData.icon, false);
                }
                icon.SetActive(true);
            }
        }

        if (qulity != null)
        {
            HKIconManager.SetImage(this.qulity, HKAtlasDefine.COMMON_ICON_N, HKItemDefine.GetQualityImage(itemData.grade), false);
        }

        // icon is used here without a null check, so the effect step needs icon assigned even
        // though the earlier steps allow null. Depth icon.depth + 1 draws the effect above the
        // icon.
        var effect = HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().ShowUIItemQualityEffect(this.icon.transform.parent, "FX/UI/" + itemData.special_effects, true, this.icon.depth + 1);

        // Only these two effects are recentred and scaled. A _showEffectSize of 1 gives 0.9, 2
        // gives 0.7, and 3 gives 0.75 on x and y with z kept at 1. Any other value, including the
        // default 0, gives scale 1.
        if (itemData.special_effects == "FX_UI_ZB_Shaoguang" || itemData.special_effects == "FX_UI_ZB_Shaoguang_Dian")
        {
            effect.transform.localPosition = Vector3.zero;
            if (_showEffectSize == 1)
            {
                effect.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
            }
            else if (_showEffectSize == 2)
            {
                effect.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
            }
            else if (_showEffectSize == 3)
            {
                effect.transform.localScale = new Vector3(0.75f, 0.75f, 1f);
            }
            else
            {
                effect.transform.localScale = Vector3.one;
            }
        }

        // RedGo is hidden on every SetData call that gets past the missing-item return.
        if (RedGo != null)
        {
            RedGo.SetActive(false);
        }

    }

    public void SetVipData(RewardItem _item, string effect = "")
    {
        rewardItem = _item;

        // Follows SetData up to the effect step, but does not reposition or scale the effect and
        // leaves RedGo alone.
        table_item_model itemData = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(rewardItem.itemId);

        if (num_label != null)
        {
            num_label.text = rewardItem.num == 1 ? string.Empty : rewardItem.num.ToString();
        }

        if (_name != null && itemData != null)
        {
            _name.text = itemData.icon_name_i18n;
        }

        if (itemData == null)
        {
            Debug.LogError("rewardItem.itemId:" + rewardItem.itemId);
            return;
        }

        if (icon != null)
        {
            if (string.IsNullOrEmpty(itemData.icon))
            {
                icon.SetActive(false);
            }
            else
            {
                bool result = HKIconManager.SetImage(this.icon, HKAtlasDefine.ITEM_ICON_N, itemData.icon, false);
                if (!result)
                {
                    HKIconManager.SetImage(this.icon, HKAtlasDefine.MERCEN_ICON_N, itemData.icon, false);
                }
                icon.SetActive(true);
            }
        }

        if (qulity != null)
        {
            HKIconManager.SetImage(this.qulity, HKAtlasDefine.COMMON_ICON_N, HKItemDefine.GetQualityImage(itemData.grade), false);
        }

        // An empty effect uses the item's own special_effects above the icon. A given name, such
        // as "X", loads "FX/UI/X" at icon.depth - 1, behind the icon.
        if (string.IsNullOrEmpty(effect))
        {
            HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().ShowUIItemQualityEffect(this.icon.transform.parent, "FX/UI/" + itemData.special_effects, true, this.icon.depth + 1);
        }
        else
        {
            HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().ShowUIItemQualityEffect(this.icon.transform.parent, "FX/UI/" + effect, true, this.icon.depth - 1);
        }
    }
}
