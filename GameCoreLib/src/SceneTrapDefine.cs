/// <summary>
/// 场景机关的定义
/// </summary>
public class SceneTrapDefine
{
    /// <summary>
    /// 机关作用的目标（动态机关的参数按名字解析）；the code names only Single.
    /// </summary>
    public enum TargetType
    {
        Single,
    }

    /// <summary>
    /// 机关的类型（HKSceneTrapBase.myType）; the code names none of its members.
    /// </summary>
    public enum TrapTypes
    {
    }
}
