/// <summary>
/// 聊天气泡的对齐方式
/// </summary>
public enum ChatBubbleStyle
{
    Left,
    Right,
    Center,
}
