/*
 * Serializable recharge shop row with separate price and diamond fields for two areas, plus
 * runtime received and remaining-day state. Money, ShowDiamond and ExtraDiamond read the current
 * area from HKDifferentAreaManager on every access and pick the TaiWan or otherArea field. Each
 * getter stores its pick in a private field before returning it. For an area matching neither
 * case, the value from the previous read is returned, which is 0 on a fresh row.
 */
#region Imports

using System;

#endregion

[Serializable]
public class table_recharge_shop: HKDataModelInterface
{

    /// <summary>
    /// This is the key of HKRechargeShopManager's id index, where only the first row per id is
    /// kept.
    /// </summary>
    public int id;
    /// <summary>
    /// 渠道id
    /// </summary>
    public string channel_id;
    /// <summary>
    /// 商品id 【每个渠道是平台独立的】.
    /// </summary>
    public string channel_item_id;
    /// <summary>
    /// 商品类型（ 0 - 微笑月卡 / 1- 至尊月卡 ）
    /// </summary>
    public byte goods_type;
    /// <summary>
    /// 数字越小显示越靠前
    /// </summary>
    public int view_order;
    /// <summary>
    /// 商品icon
    /// </summary>
    public string icon;
    /// <summary>
    /// 金额（人民币）
    /// </summary>
    public float rmb;
    /// <summary>
    /// 台湾金额
    /// </summary>
    public float rmb_tw;
    /// <summary>
    /// 发放天数
    /// </summary>
    public int days;
    /// <summary>
    /// 发放道具
    /// </summary>
    public string items;
    /// <summary>
    /// 钻石
    /// </summary>
    public int diamond;
    /// <summary>
    /// 台湾钻石
    /// </summary>
    public int diamond_tw;
    /// <summary>
    /// 额外赠送钻石
    /// </summary>
    public int get_extra_diamond;
    /// <summary>
    /// 额外赠送钻石
    /// </summary>
    public int get_extra_diamond_tw;

    /// <summary>
    /// 首次额外赠送钻石
    /// </summary>
    public int get_extra_diamond_first;
    /// <summary>
    /// 标题名称
    /// </summary>
    public string name;
    /// <summary>
    /// 本地化的标题名称
    /// </summary>
    public string name_i18n;
    /// <summary>
    /// 描述文本
    /// </summary>
    public string des;
    /// <summary>
    /// 本地化的描述内容
    /// </summary>
    public string des_i18n;
    /// <summary>
    /// 返还钻石的倍数
    /// </summary>
    public int return_multiple;
    /// <summary>
    /// 是否已经领取
    /// </summary>
    private bool hasReceived;

    /// <summary>
    /// This is a plain wrapper over hasReceived with no checks. Its value comes from callers, not
    /// from the shop manager's loading.
    /// </summary>
    public bool HasReceived
    {
        get
        {
            return hasReceived;
        }
        set
        {
            hasReceived = value;
        }
    }
    /// <summary>
    /// 持续时间剩余天数
    /// </summary>
    private int lastDays;
    /// <summary>
    /// 持续时间剩余天数
    /// </summary>
    public int LastDays
    {
        get
        {
            return lastDays;
        }
        set
        {
            lastDays = value;
        }
    }

    /// <summary>
    /// These are the caches the area getters write into. ExtraDiamond also writes showDiamond, so
    /// reading ExtraDiamond changes what ShowDiamond returns for an unmatched area.
    /// </summary>
    private float money;
    private int showDiamond;
    private int extradiamond;
    public float Money
    {
        get
        {
            // The area is read on every access, so a change of area shows on the next read without
            // reloading the row.
            HKDarkTowerDefine.DifferentArea _area = HKSingletonInst<HKDifferentAreaManager>.GetInstance().Area;
            switch (_area)
            {
                // otherArea uses rmb and TaiWan uses rmb_tw. For example, with rmb 30 and rmb_tw
                // 150, TaiWan gives 150.
                case  HKDarkTowerDefine.DifferentArea.otherArea:
                    money = rmb;
                    break;
                case  HKDarkTowerDefine.DifferentArea.TaiWan:
                    money = rmb_tw;
                    break;      
            } 
            // For any other area, money is not updated and keeps the last stored value.
            return money;
        }
    }
    public int ShowDiamond
    {
        get
        {
            HKDarkTowerDefine.DifferentArea _area = HKSingletonInst<HKDifferentAreaManager>.GetInstance().Area;
            switch (_area)
            {
                // otherArea uses diamond and TaiWan uses diamond_tw.
                case  HKDarkTowerDefine.DifferentArea.otherArea:
                    showDiamond = diamond;
                    break;
                case  HKDarkTowerDefine.DifferentArea.TaiWan:
                    showDiamond = diamond_tw;
                    break;      
            } 
            return showDiamond;
        }
    }
    public int ExtraDiamond
    {
        get
        {
            HKDarkTowerDefine.DifferentArea _area = HKSingletonInst<HKDifferentAreaManager>.GetInstance().Area;
            switch (_area)
            {
                case  HKDarkTowerDefine.DifferentArea.otherArea:
                    // The result goes into the shared showDiamond field, not into extradiamond.
                    showDiamond = get_extra_diamond;
                    break;
                case  HKDarkTowerDefine.DifferentArea.TaiWan:
                    showDiamond = get_extra_diamond_tw;
                    break;      
            } 
            return showDiamond;
        }
    }



#region IHKDataModel implementations

/// <summary>
/// This always returns false, so no field name is accepted as compatible.
/// </summary>
public bool CompatibleLocalFiled (string _filedName, object _fieldValue) {return false;}

#endregion


}
