/// <summary>
/// 精灵的坐骑状态：是否骑着坐骑、骑的是哪一个（坐骑外观id）
/// </summary>
public class HKMountModule
{
    /// <summary>
    /// 是否在坐骑上
    /// </summary>
    public bool isMountState;

    /// <summary>
    /// 骑着的坐骑外观id，没骑时为0
    /// </summary>
    public int mountAvatarId;

    /// <summary>
    /// 骑上外观为 _avatarId 的坐骑
    /// </summary>
    public void SpriteMountUp(int _avatarId)
    {
        mountAvatarId = _avatarId;
        isMountState = true;
    }

    /// <summary>
    /// 下坐骑
    /// </summary>
    public void SpriteMountDown()
    {
        isMountState = false;
        mountAvatarId = 0;
    }
}
