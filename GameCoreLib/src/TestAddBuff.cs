/*
 * Debug button in the game view. It adds buff buffid at the given level to the hero, passing the
 * hero as the last argument.
 */
using UnityEngine;

public class TestAddBuff : MonoBehaviour
{
    public int buffid = 1007;
    public int level;

    private void OnGUI()
    {
        if (GUI.Button(new Rect(50, 50, 100, 100), "addBuff"))
        {
            var tHero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
            tHero.AddBuff(buffid, level, 0, tHero);
        }
    }
}
