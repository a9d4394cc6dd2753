/// <summary>
/// 图像质量等级
/// Stored as an int by HKCommondSetting.GameQuality, whose default is 3; the order None, Low,
/// Medium, Hight (0..3) is a guess that makes that default the highest quality.
/// </summary>
public enum GameQualityLevel
{
    None = 0,
    Low = 1,
    Medium = 2,
    Hight = 3,
}
