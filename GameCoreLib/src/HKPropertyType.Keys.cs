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
   // The hero's own values that the property replies (C100139/C100140/C100142) carry; numbered on
   // after the above in the order of HKSpriteData's fields (a guess as well).
   public const int 当前血量 = 8;
   public const int VIP等级 = 9;
   public const int 军衔等级 = 10;
   public const int 粉钻 = 11;
   public const int 钻石 = 12;
   public const int 当前PVP体力 = 13;
   public const int 军衔积分 = 14;
   public const int 金币 = 15;
   public const int 最大PVP体力 = 16;
   public const int 技能点 = 17;
   public const int 技能点上限 = 18;
   // The other currencies and counts the resource bar and the shops read off the hero's data
   // (CommonTools.GetHaveNum), numbered on in the order of HKSpriteData's fields (a guess as well).
   public const int 巅峰币 = 19;
   public const int 炼狱币 = 20;
   public const int 佣兵币 = 21;
   public const int 密室币 = 22;
   public const int 魔晶 = 23;
   public const int 爵位币 = 24;
   public const int 远征币 = 25;
   public const int 天梯币 = 26;
   public const int 星光石 = 27;
   public const int 勇者币 = 28;
   public const int 荣誉 = 29;
   public const int 体力 = 30;
   public const int 公会贡献 = 31;
   public const int 体力上限 = 32;
   public const int 骰子次数 = 33;
   public const int 赛季积分 = 34;
   public const int 单挑积分 = 35;
   public const int 巅峰点数 = 36;
   public const int 远征积分 = 37;
   public const int 时空点数 = 38;
}
