/*
 * Receives particle collisions. For each collision point reported, it creates an empty object at
 * that point and passes it to HKSpell_6003.ExecuteHurt; nothing happens unless spelldataL is that
 * spell type.
 */
using UnityEngine;

/// <summary>
/// 血雾技能（HKSpell_6003）手上特效的粒子碰撞：粒子落点处生成一团血雾，交给技能爆炸与持续伤害
/// </summary>
public class HKXuewuCollider : MonoBehaviour
{
    /// <summary>
    /// This buffer is reused and grows when the particle system reports more events than it can
    /// hold.
    /// </summary>
    private ParticleCollisionEvent[] collisionEvents = new ParticleCollisionEvent[16];

    /// <summary>
    /// 所属技能（技能释放时设置）
    /// </summary>
    public HKSpellDataL spelldataL;

    void OnParticleCollision(GameObject other)
    {
        HKSpell_6003 spell = spelldataL as HKSpell_6003;
        ParticleSystem particle = other.GetComponent<ParticleSystem>();
        if (null == spell || null == particle)
        {
            return;
        }
        // GetSafeCollisionEventSize gives the size the buffer needs, so no events are cut off.
        int safeLength = particle.GetSafeCollisionEventSize();
        if (collisionEvents.Length < safeLength)
        {
            collisionEvents = new ParticleCollisionEvent[safeLength];
        }
        int count = particle.GetCollisionEvents(gameObject, collisionEvents);
        for (int i = 0; i < count; i++)
        {
            GameObject fog = new GameObject("Xuewu");
            fog.transform.position = collisionEvents[i].intersection;
            spell.ExecuteHurt(fog);
        }
    }
}
