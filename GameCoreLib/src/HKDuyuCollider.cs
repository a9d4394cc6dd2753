/*
 * Handles particles from another particle system hitting this object. For each collision it
 * creates an empty GameObject at the hit point, gives it a random scale of 2.5 to 4 on each axis,
 * and destroys it.
 */
using UnityEngine;

public class HKDuyuCollider : MonoBehaviour {
    private ParticleCollisionEvent[] collisionEvents = new ParticleCollisionEvent[16];
    public HKSpellDataL spelldataL;
    void OnParticleCollision(GameObject other)
    {
        int safeLength = other.GetComponent<ParticleSystem>().GetSafeCollisionEventSize();
        // The event buffer only grows and is reused across calls. If the safe size is 20, it
        // becomes 20 long and stays that size when later calls need only 5.
        if (collisionEvents.Length < safeLength)
            collisionEvents = new ParticleCollisionEvent[safeLength];


        int numCollisionEvents = other.GetComponent<ParticleSystem>().GetCollisionEvents(gameObject, collisionEvents);
        for (int i = 0; i < numCollisionEvents; i++)
        {
            Vector3 posi = collisionEvents[i].intersection;

            GameObject go =new GameObject();
            go.transform.position = posi;
            float x=  UnityEngine.Random.Range(2.5f, 4f);
            float y = UnityEngine.Random.Range(2.5f, 4f);
            float z = UnityEngine.Random.Range(2.5f, 4f);
            go.transform.localScale = new Vector3(x, y, z);
            Destroy(go);
            if (null != spelldataL)
            {
                if (CommonTools.IsInMorePVP())
                {
                    if (spelldataL is HKSpell_7013)
                    {
                        continue;
                    }
                }
            }
        }
    }
}
