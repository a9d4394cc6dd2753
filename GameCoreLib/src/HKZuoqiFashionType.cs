/// <summary>
/// 坐骑皮肤类型, compared with table_zuoqi_skin.skin_type as an int.
/// The numbers are a guess: 1 normal, 2 time limited.
/// </summary>
public enum HKZuoqiFashionType
{
    Normal = 1,
    TimeLimit = 2,
}
