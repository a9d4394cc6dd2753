using System.Collections.Generic;

/// <summary>
/// CommonTools helpers the windows call that the other pieces don't hold.
/// </summary>
public static partial class CommonTools
{
    /// <summary>
    /// Rows of the model description table (table_model_desc) the code names. Nothing gives the
    /// row ids: the numbers are guesses.
    /// </summary>
    public static class ModelDescEnum
    {
        public const int GuildMercenHunDonate = 1;
    }

    /// <summary>
    /// Uses one of a bag item (the item quick tip and the item function list's "use").
    /// </summary>
    public static void UseItem(HKItemDataL _itemData)
    {
        if (_itemData == null)
        {
            return;
        }
        HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().reqUseItem(_itemData.itemModelId, 1);
    }

    /// <summary>
    /// Opens the description tip of a model_desc row; _openWinAction runs once it is open,
    /// _closeWinAction when it closes. A negative id opens nothing.
    /// </summary>
    public static void OpenDescTipWindow(int _descId, EventDelegate _openWinAction, EventDelegate _closeWinAction)
    {
        if (_descId < 0)
        {
            return;
        }
        table_model_desc desc = DataBaseManager<HKModelDescModelManager, table_model_desc>.GetInstance().GetModelDescTableById(_descId);
        if (desc == null)
        {
            return;
        }
        HKDescTipWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKDescTipWindow>(HKUIDefine.WindowType.DescTipWindow);
        if (window == null)
        {
            return;
        }
        window.SetData(desc, _closeWinAction);
        if (_openWinAction != null)
        {
            _openWinAction.Execute();
        }
    }

    /// <summary>
    /// A sprite's resistance to an element: the element's reduction column (element_xxx_red).
    /// </summary>
    public static int GetElementDikang(HKSpriteData _data, int _element)
    {
        if (_data == null)
        {
            return 0;
        }
        switch ((HKSpriteDefine.HKElementDefine)_element)
        {
            case HKSpriteDefine.HKElementDefine.FIRE: return _data.element_fire_red;
            case HKSpriteDefine.HKElementDefine.THUNDER: return _data.element_thunder_red;
            case HKSpriteDefine.HKElementDefine.POISON: return _data.element_poison_red;
            case HKSpriteDefine.HKElementDefine.LIGHT: return _data.element_light_red;
            case HKSpriteDefine.HKElementDefine.ICE: return _data.element_ice_red;
            case HKSpriteDefine.HKElementDefine.WIND: return _data.element_wind_red;
        }
        return 0;
    }
}
