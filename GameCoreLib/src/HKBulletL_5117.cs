/// <summary>
/// 子弹5117（技能5117发射）。The code names only its type and Execute; its own behaviour is not
/// written, so it flies and hits as HKBulletL does.
/// </summary>
public class HKBulletL_5117 : HKBulletL
{
    public HKBulletL_5117(table_bullet _data, HKSpellBaseDataL _bulletOwnerSpellDataL, HKSpriteL _owner = null) : base(_data, _bulletOwnerSpellDataL, _owner)
    {
    }
}
