/// <summary>
/// 公会点赞台上某个名次的玩家；没有文件读它的字段
/// </summary>
public class HKLikeStageVo
{
}
