/// <summary>
/// 超值兑换数据模型
/// </summary>
public class HKUISuperExchangeModel
{
    public table_super_exchange data;
    /// <summary>
    /// Row state from SuperExchangeTypeById, where 3 means exchangeable.
    /// </summary>
    public int type;

    public HKUISuperExchangeModel(table_super_exchange _data, int _type)
    {
        data = _data;
        type = _type;
    }
}
