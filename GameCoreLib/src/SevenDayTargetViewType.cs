/// <summary>
/// 七日目标界面里要刷新的视图，随刷新事件发出；没有文件用到具体成员
/// </summary>
public enum SevenDayTargetViewType
{
}
