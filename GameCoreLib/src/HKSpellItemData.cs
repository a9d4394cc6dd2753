/// <summary>
/// 服务器下发的一个已学技能（HKSpellNetData.m_spellData按技能id存放）：技能等级与快捷键序号
/// </summary>
public class HKSpellItemData
{
    /// <summary>
    /// 技能等级
    /// </summary>
    public int level;
    /// <summary>
    /// 快捷键序号（HKSpellDefine.TranslateIndexToShortKey转成快捷键）
    /// </summary>
    public int key;
}
