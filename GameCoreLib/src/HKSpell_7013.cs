/// <summary>
/// 技能7013（毒雨）。Only its type is named by the code (HKDuyuCollider skips its hits in multi-player
/// PVP); its own logic is not written, so it runs as HKSpellDataL does.
/// </summary>
public class HKSpell_7013 : HKSpellDataL
{
    public HKSpell_7013(table_skill _data, HKSpriteL _owner) : base(_data, _owner) { }
}
