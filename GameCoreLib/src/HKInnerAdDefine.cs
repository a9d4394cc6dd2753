/// <summary>
/// 内部广告的定义: the in-game ad the server sends (C_103901_InnerAdInfo_Back).
/// </summary>
public class HKInnerAdDefine
{
    /// <summary>
    /// 模型类型, read from the reply as a byte. Only Player is named by the code; its number is a
    /// guess.
    /// </summary>
    public enum ModelType
    {
        Player = 1,
    }

    /// <summary>
    /// 模型位置, read from the reply as a byte; the code names no member.
    /// </summary>
    public enum ModelPoston
    {
    }

    /// <summary>
    /// 广告信息, in the reply's read order.
    /// </summary>
    public class InnerAdData
    {
        public string title;
        public string backgroundName;
        public ModelType modelType;
        public ModelPoston modelPosion;
        public float modelScale;
        /// <summary>
        /// 模型参数, for a Player model "goodsNo#slot" pairs joined by ';'.
        /// </summary>
        public string modelParams;
        /// <summary>
        /// 模型偏移量, "x;y;z".
        /// </summary>
        public string modelOffset;
        /// <summary>
        /// 特色描述
        /// </summary>
        public string te_se_miao_shu;
        /// <summary>
        /// 产出途径
        /// </summary>
        public string chan_chu_tu_jing;
    }
}
