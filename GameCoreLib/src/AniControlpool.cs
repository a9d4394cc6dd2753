/// <summary>
/// 预加载的一个动画控制器，按名字（模型的avatarid）查找
/// </summary>
public class AniControlpool
{
    /// <summary>
    /// The name the pool is searched by.
    /// </summary>
    public string controllername;
    /// <summary>
    /// The preloaded controller, held as a plain Unity object.
    /// </summary>
    public UnityEngine.Object controller;
}
