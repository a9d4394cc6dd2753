/// <summary>
/// Keys of the sprite properties that callers name directly (as in HKMercenJinJie). The numbers are
/// guessed: the server's property keys are not in the code, so they are numbered in the order the
/// callers list them. HKSpritePropertyDefine registers a type for each.
/// </summary>
public partial class HKPropertyType {
   public const int 血量 = 1;
   public const int 攻击力 = 2;
   public const int 防御力 = 3;
   public const int 暴击 = 4;
   public const int 暴击抗性 = 5;
   public const int 增伤百分比 = 6;
   public const int 减伤百分比 = 7;
}
