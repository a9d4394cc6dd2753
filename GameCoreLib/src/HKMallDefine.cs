using System.Collections.Generic;

/// <summary>
/// The shops, and what the shop windows show for each.
/// </summary>
public partial class HKMallDefine
{
    /// <summary>
    /// A shop is a row of the shop table (table_shop_multi_type, looked up by (int)type) and is
    /// read from the server as a number. No code fixes the numbers, so the order is a
    /// guess: hot first, then the order HKMallRedManager lists them.
    /// </summary>
    public enum MallType
    {
        hot = 1,
        diamond,
        fenDiamond,
        Guild,
        Honor,
        Mojing,
        Xingguang,
        HuntKillShop,
        Shikong,
        Yuanzheng,
        Yongzhe,
        QueRomitCityShop,
        Lianyu,
        PeeragShop,
        Shenyuan,
    }

    private static Dictionary<MallType, HKModuleDefine.moduleType> moduleTypes = new Dictionary<MallType, HKModuleDefine.moduleType>();

    /// <summary>
    /// The module a shop belongs to: the module whose shop-table row is this shop. None when no
    /// module has it.
    /// </summary>
    public static HKModuleDefine.moduleType GetModuleTypeByMallType(MallType _mallType)
    {
        HKModuleDefine.moduleType moduleType;
        if (moduleTypes.TryGetValue(_mallType, out moduleType))
        {
            return moduleType;
        }
        moduleType = HKModuleDefine.moduleType.None;
        HKShopMultiTypeManager manager = DataBaseManager<HKShopMultiTypeManager, table_shop_multi_type>.GetInstance();
        foreach (HKModuleDefine.moduleType type in System.Enum.GetValues(typeof(HKModuleDefine.moduleType)))
        {
            table_shop_multi_type row = manager.GetTableByModelOpenId(type);
            if (null != row && row.id == (int)_mallType)
            {
                moduleType = type;
                break;
            }
        }
        moduleTypes[_mallType] = moduleType;
        return moduleType;
    }

    /// <summary>
    /// Shows the shop's name (its module's name) on the window title.
    /// </summary>
    public static void SetTitle(UILabel _titleLabel, MallType _mallType)
    {
        if (null == _titleLabel)
        {
            return;
        }
        table_model_open moduleData = DataBaseManager<HKModuleOpenManager, table_model_open>.GetInstance().GetModuleOpenDataByModuleId(GetModuleTypeByMallType(_mallType));
        if (null != moduleData)
        {
            _titleLabel.text = moduleData.model_name_i18n;
        }
    }

    /// <summary>
    /// Re-checks the red dots of the shop list window, if it is open.
    /// </summary>
    public static void ResetMallManageWinRed()
    {
        HKUIManager uiManager = HKSingletonMonoBehaviour<HKUIManager>.GetInstance();
        if (!uiManager.IsOpen(HKUIDefine.WindowType.MallManageWindow))
        {
            return;
        }
        HKUIMallManageWindow window = uiManager.GetWindow<HKUIMallManageWindow>(HKUIDefine.WindowType.MallManageWindow, false);
        if (null != window)
        {
            window.ResetItemRed();
        }
    }
}
