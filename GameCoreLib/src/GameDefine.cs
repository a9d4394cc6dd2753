/// <summary>
/// 游戏通用定义
/// </summary>
public static class GameDefine
{
    /// <summary>
    /// The '#' that separates the parts of table values (for example "id#count").
    /// </summary>
    public const char SharpSign_char = '#';
}
