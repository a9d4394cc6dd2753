/// <summary>
/// 给怪物的移动指令（xLua 以枚举方式传递）。代码里没有用到具体成员，成员是猜的。
/// </summary>
public enum MonsterMoveCommond
{
    Stop,
    Move,
}
