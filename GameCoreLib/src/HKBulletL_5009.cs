/// <summary>
/// 子弹5009（技能5075发射）。The code names only its type and Execute; its own behaviour is not
/// written, so it flies and hits as HKBulletL does.
/// </summary>
public class HKBulletL_5009 : HKBulletL
{
    public HKBulletL_5009(table_bullet _data, HKSpellBaseDataL _bulletOwnerSpellDataL, HKSpriteL _owner = null) : base(_data, _bulletOwnerSpellDataL, _owner)
    {
    }
}
