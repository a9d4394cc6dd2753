/*
 * Three text kinds, numbered 0 to 2 in declaration order.
 */
namespace DataContract
{
    /// <summary>
    /// 多语言翻译的文本类型
    /// </summary>
    public enum MultiLanguageTransType
    {
        PlayerName,
        RankTitle,
        StorageType,
    }
}
