using System.Collections.Generic;

/// <summary>
/// 充值相关的定义
/// </summary>
public class HKRechargeDefine
{
    /// <summary>
    /// 优惠礼包(yhlb)的数据
    /// </summary>
    public class YhlbData
    {
        /// <summary>
        /// 0未购买，1已购买可领取，2已领取
        /// </summary>
        public int YhlbState;
        /// <summary>
        /// 购买用的充值商品id
        /// </summary>
        public string Commodity;
        /// <summary>
        /// 礼包里的物品(界面显示三件)
        /// </summary>
        public List<HKItemDataL> YhlbItems = new List<HKItemDataL>();
        /// <summary>
        /// 展示模型穿的装备id
        /// </summary>
        public string ShowEquipments;
    }
}
