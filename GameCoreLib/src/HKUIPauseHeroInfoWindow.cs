/*
 * Fills eight labels with the current hero's stats, which UpdateInfo reads from the
 * HKSpriteManager singleton each time it is called.
 */
using UnityEngine;

public class HKUIPauseHeroInfoWindow : MonoBehaviour
{
    public UILabel[] UILabels;

    public void UpdateInfo()
    {
        HKHeroL _hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        // Each stat goes to a fixed index, so UILabels needs at least eight entries in this exact
        // order.
        UILabels[0].text = _hero.Data.hp_max.ToString();
        UILabels[1].text = _hero.Data.attack.ToString();
        UILabels[2].text = _hero.Data.defence.ToString();
        UILabels[3].text = _hero.Data.critical.ToString();
        UILabels[4].text = _hero.Data.hurt_add.ToString();
        UILabels[5].text = _hero.Data.critical_break.ToString();
        UILabels[6].text = _hero.Data.hurt_red.ToString();
        UILabels[7].text = _hero.Data.turned_life_time.ToString();
    }
}
