/// <summary>
/// 成长基金的数据；没有文件读它的字段
/// </summary>
public class GrowupFundVo
{
}
