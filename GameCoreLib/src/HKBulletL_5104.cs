/// <summary>
/// 子弹5104（技能5104发射）。The code names only its type and Execute; its own behaviour is not
/// written, so it flies and hits as HKBulletL does.
/// </summary>
public class HKBulletL_5104 : HKBulletL
{
    public HKBulletL_5104(table_bullet _data, HKSpellBaseDataL _bulletOwnerSpellDataL, HKSpriteL _owner = null) : base(_data, _bulletOwnerSpellDataL, _owner)
    {
    }
}
