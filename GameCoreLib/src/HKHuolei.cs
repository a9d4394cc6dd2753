/*
 * Handles particles from another particle system hitting this object. At each hit point it places
 * the Mod_Com_Stone object returned by HKResLoad with a random scale of 2.5 to 4 per axis. When
 * the spell is HKSpell_5026, that spell applies damage through the object.
 */
using UnityEngine;

public class HKHuolei : MonoBehaviour {
    private ParticleCollisionEvent[] collisionEvents = new ParticleCollisionEvent[16];
    public HKSpellDataL spelldataL;
    void OnParticleCollision(GameObject other)
    {
        // Grows the reused event buffer to the size the particle system reports as enough, so
        // GetCollisionEvents can fill in every event.
        int safeLength = other.GetComponent<ParticleSystem>().GetSafeCollisionEventSize();
        if (collisionEvents.Length < safeLength)
            collisionEvents = new ParticleCollisionEvent[safeLength];


        int numCollisionEvents = other.GetComponent<ParticleSystem>().GetCollisionEvents(gameObject, collisionEvents);
        int i = 0;
        while (i < numCollisionEvents)
        {
            Vector3 posi = collisionEvents[i].intersection;

            GameObject go = HKResLoad.GetInstance().Load("Mod_Com_Stone",true, AssetBundleType.Prefab, "HKSprite/HKBullet") as GameObject;
            go.transform.position = posi;
            float x = UnityEngine.Random.Range(2.5f, 4f);
            float y = UnityEngine.Random.Range(2.5f, 4f);
            float z = UnityEngine.Random.Range(2.5f, 4f);
            go.transform.localScale = new Vector3(x, y, z);
            if (null != spelldataL)
            {
                 if (spelldataL is HKSpell_5026)
                {
                    ((HKSpell_5026)spelldataL).ExecuteHurt(go);
                }
            }
            i++;
        }
    }
}
