/*
 * One button on the mall hub. It maps its mall type to a module type to read the name, icon and
 * lock text from the module-open table. It reads the currency icon from the shop multi-type table
 * and shows a red dot. Clicks reach m_click only while the module is open.
 */
using UnityEngine;

public class HKUIMallManageItem : MonoBehaviour
{
    public HKMallDefine.MallType mallType;
    public UISprite spriteIcon;
    public UILabel labelName;
    public UISprite spriteCoinIcon;
    public UISprite spriteRed;
    public GameObject lockObj;
    public UILabel labelLockDes;

    public delegate void ItemClick(HKUIMallManageItem _item);
    public ItemClick m_click;

    public HKModuleDefine.moduleType moduleType
    {
        get
        {
            return HKMallDefine.GetModuleTypeByMallType(mallType);
        }
    }

    /// <summary>
    /// This is queried on each access, so the lock state follows the module manager without
    /// caching.
    /// </summary>
    private bool isOpen
    {
        get
        {
            return HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(moduleType);
        }
    }

    public void SetData()
    {
        var _item = DataBaseManager<HKModuleOpenManager, table_model_open>.GetInstance().GetModuleOpenDataByModuleId(moduleType);
        HKIconManager.SetImage(spriteIcon, HKAtlasDefine.MALL_N, _item.model_icon);
        labelName.text = _item.model_name_i18n;
        lockObj.SetActive(!isOpen);

        // The lock description is written only when locked. When unlocked, lockObj hides it.
        if (!isOpen)
        {
            labelLockDes.text = _item.tip_title_i18n;
        }

        var _multiItem = DataBaseManager<HKShopMultiTypeManager, table_shop_multi_type>.GetInstance().GetTableById((int)mallType);
        // treasure_icon_id is cast straight to a treasure type to pick the icon.
        HKIconManager.SetImage(spriteCoinIcon, HKAtlasDefine.ITEM_ICON_N, CommonTools.GetIconByType((HKTreaSureDefine.TreaSureType)_multiItem.treasure_icon_id));
        CheckRed();
    }

    private void OnClick()
    {
        if (!isOpen)
        {
            return;
        }

        if (m_click != null)
        {
            m_click(this);
        }
    }

    public void CheckRed()
    {
        // The diamond button also lights up when the hot mall has a red dot, because the window
        // opens the hot mall when diamond is clicked.
        if (mallType == HKMallDefine.MallType.diamond)
        {
            var _isShow = HKSingletonMonoBehaviour<HKMallRedManager>.GetInstance().CheckSingleMallRedTip(mallType);
            if (!_isShow)
                _isShow = HKSingletonMonoBehaviour<HKMallRedManager>.GetInstance().CheckSingleMallRedTip(HKMallDefine.MallType.hot);
            CommonTools.SetActive(spriteRed, _isShow);
        }
        else
        {
            CommonTools.SetActive(spriteRed, HKSingletonMonoBehaviour<HKMallRedManager>.GetInstance().CheckSingleMallRedTip(mallType));
        }
    }
}
