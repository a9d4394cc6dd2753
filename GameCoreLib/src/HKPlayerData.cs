using System.Collections.Generic;

/// <summary>
/// 另一名玩家(如竞技场对手)的角色数据，带着他穿的装备和时装
/// </summary>
public class HKPlayerData : HKSpriteData
{
    /// <summary>
    /// 穿戴的装备
    /// </summary>
    public List<HKItemDataL> items = new List<HKItemDataL>();
    /// <summary>
    /// 穿戴的时装
    /// </summary>
    public List<HKFashionEquipVo> fashionEquips = new List<HKFashionEquipVo>();
}
