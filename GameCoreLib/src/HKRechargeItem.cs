/*
 * Fills one recharge-shop entry from a table_recharge_shop row: it formats the diamond and price
 * labels, shows at most one of two badge sprites, sets the background icon and restarts two effect
 * components. Badge choice reads hasBuyID and hasBuyThree from HKUIRechargeManager, so
 * JudgeHasBuyThreeMul should run before SetData for the badges to match the current purchases.
 */
using System;
using UnityEngine;
using GameCoreLib;

public class HKRechargeItem : MonoBehaviour {

    public UILabel name;
    public UILabel priceLabel;
    public table_recharge_shop myData;

    public UISprite icon;
    public UISprite icon_Three;
    public UISprite bg_icon;

    public HKUINativeComponent ty_Light;
    private ParticleSystem m_Light;

    public HKUINativeComponent ty_Star;
    private ParticleSystem m_Star;

    public void SetData(table_recharge_shop data)
    {
        if (data != null)
        {
            // The prefix stays empty for any area other than the two handled here.
            string pirceIcon = string.Empty;
            switch (HKSingletonInst<HKDifferentAreaManager>.GetInstance().Area)
            {
                case HKDarkTowerDefine.DifferentArea.otherArea:
                    pirceIcon = "$";
                    break;
                case HKDarkTowerDefine.DifferentArea.TaiWan:
                    pirceIcon = string.Empty;
                    break;
            }
            myData = data;
            name.text = string.Format(HKI18NDefine.RechargeItemName, data.ShowDiamond);
            priceLabel.text = string.Format(HKI18NDefine.RechargeItemPrice, data.Money, pirceIcon);

            // Both badges are hidden first, so an already-bought id ends with neither shown.
            icon_Three.gameObject.SetActive(false);
            icon.gameObject.SetActive(false);
            if (!HKSingletonMonoBehaviour<HKUIRechargeManager>.GetInstance().hasBuyID.Contains(data.id))
            {
                // A row with a first-purchase bonus shows icon once any row from GetAllThreeData
                // has been bought, otherwise icon_Three; rows without the bonus always show icon.
                if (data.get_extra_diamond_first != 0)
                {
                    if (HKSingletonMonoBehaviour<HKUIRechargeManager>.GetInstance().hasBuyThree)
                    {
                        icon.gameObject.SetActive(true);
                        icon_Three.gameObject.SetActive(false);
                    }
                    else
                    {
                        icon.gameObject.SetActive(false);
                        icon_Three.gameObject.SetActive(true);
                    }
                }
                else
                {
                    icon.gameObject.SetActive(true);
                    icon_Three.gameObject.SetActive(false);
                }
            }
            // An empty icon name leaves bg_icon with whatever sprite it already had.
            if (data.icon != string.Empty)
            {
                HKIconManager.SetImage(bg_icon, HKAtlasDefine.ITEM_ICON_N, data.icon, false);
            }

            // Each effect component is initialised before its state effect is refreshed.
            ty_Light.Init();
            ty_Star.Init();
            ty_Light.RefershStateEffect();
            ty_Star.RefershStateEffect();
        }
    }
}
