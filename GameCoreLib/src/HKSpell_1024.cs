/*
 * Turns off physics collisions between the hero layer and the sprite layer while the skill runs,
 * so the owner can move through other sprites. SpellEnd turns them back on only in certain scenes,
 * and AutoFindTarget returns null so the skill never picks a target.
 */
using UnityEngine;
using Assets.HKBaseRes.HKArtScripts;

// 冰冠雪原1024 雪球滚动和冲刺
// 防止自动寻路卡死脚本
public class HKSpell_1024 : HKPlayerSpell
{
    const string heroLayer = "HKHeroLayer";
    const string spriteLayer = "HKSpriteLayer";
    public HKSpell_1024(table_skill _data, HKSpriteL _owner) : base(_data, _owner)
    {
    }
    public HKSpell_1024(table_skill _data, HKSpriteL _owner, string scriptName) : base(_data, _owner, scriptName)
    {
    }

    public override void SpellStart()
    {
        base.SpellStart();
        // 关闭层碰撞
        Physics.IgnoreLayerCollision(LayerMask.NameToLayer(heroLayer), LayerMask.NameToLayer(spriteLayer));

    }

    public override void AttackKeyFrame()
    {
        base.AttackKeyFrame();
    }

    public override void SpellUpdate()
    {
        base.SpellUpdate();
    }

    public override void SpellEnd()
    {
        base.SpellEnd();
        // Collision is restored only in a multi-PVP scene with monsters, or outside both multi-PVP
        // and the main city; elsewhere the two layers keep ignoring each other after the skill
        // ends.
        if (CommonTools.IsInMorePVPHaveMonster() || (!CommonTools.IsInMorePVP() && !CommonTools.IsInMainCity()))
        {
            Physics.IgnoreLayerCollision(LayerMask.NameToLayer(heroLayer), LayerMask.NameToLayer(spriteLayer), false);
        }
    }

	public override HKSpriteL AutoFindTarget()
	{
        return null;
	}

}
